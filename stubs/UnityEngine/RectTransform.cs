// Stands in for Unity's UnityEngine.RectTransform: the UI layout values the game sets (kept, not laid out).
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector3 anchoredPosition3D { get; set; }
        public Vector2 anchoredPosition { get { return anchoredPosition3D; } set { anchoredPosition3D = new Vector3(value.x, value.y, anchoredPosition3D.z); } }
        public Rect rect { get { return new Rect(0f, 0f, 0f, 0f); } }
    }
}
