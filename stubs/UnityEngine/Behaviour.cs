// Stands in for Unity's UnityEngine.Behaviour: a component that can be switched on and off (OnEnable/OnDisable).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool on = true;
        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb && mb.awoken && go != null && go.activeInHierarchy) Engine.Call(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }
}
