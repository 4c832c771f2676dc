// Stands in for Unity's UnityEngine.UI widgets: plain state holders whose events fire as in Unity; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public TextAnchor alignment { get; set; }
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public FontStyle fontStyle { get; set; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : MonoBehaviour
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        private bool m_IsOn;
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class InputField : MonoBehaviour
    {
        public Text textComponent;
        string m_Text = "";
        public string text { get { return m_Text; } set { m_Text = value; if (textComponent != null) textComponent.text = value; } }
    }

    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// Unity's Slider clamps value to its minValue and maxValue and fires onValueChanged; this
        /// stub stores any float as given.
        /// </summary>
        public float value { get; set; }
    }
}
