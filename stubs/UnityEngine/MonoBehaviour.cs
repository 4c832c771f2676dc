// Stands in for Unity's UnityEngine.MonoBehaviour: the base of the game's scripts; coroutines run in Engine's frame loop.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        public bool enabled { get { return true; } }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }
}
