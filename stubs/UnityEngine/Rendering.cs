// Stands in for Unity's rendering side (sprites, textures, materials, renderers, cameras, lights, animators, immediate GUI): plain state holders, nothing is drawn.
using System;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
    /// <summary>
    /// These enums have no named members in this stub, so a setting only carries a number; Unity's
    /// versions name each mode, such as ShadowCastingMode.On.
    /// </summary>
    public enum ShadowCastingMode { }
    public enum LightProbeUsage { }
    public enum ReflectionProbeUsage { }
}

namespace UnityEngine
{
    public enum FontStyle { }
    public enum TextAnchor { }
    public enum HorizontalWrapMode { }
    public enum VerticalWrapMode { }
    public enum HideFlags { }
    public enum FilterMode { }
    public enum TextureWrapMode { }
    public enum LineAlignment { }
    public enum LineTextureMode { }
    public enum MotionVectorGenerationMode { }

    public class Sprite : Object { }
    public class Gradient { }

    public class Texture : Object
    {
        public FilterMode filterMode { get; set; }
        public int anisoLevel { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public float mipMapBias { get; set; }
    }

    public class Texture2D : Texture
    {
        private byte[] data = new byte[0];
        /// <summary>
        /// Width and height are ignored in this stub and the raw data starts empty; Unity allocates
        /// a texture of that size.
        /// </summary>
        public Texture2D(int width, int height) { }
        public void LoadRawTextureData(byte[] data) { this.data = (byte[])data.Clone(); }
        public byte[] GetRawTextureData() { return (byte[])data.Clone(); }
        public void Apply() { }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// material and sharedMaterial are two separate values here; in Unity, reading material
        /// makes a copy of the shared material on first use.
        /// </summary>
        public Material material { get; set; }
        public Material sharedMaterial { get; set; }
        public Material[] materials { get; set; }
        public Material[] sharedMaterials { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public int lightmapIndex { get; set; }
        public int realtimeLightmapIndex { get; set; }
        public Vector4 lightmapScaleOffset { get; set; }
        public Vector4 realtimeLightmapScaleOffset { get; set; }
        public MotionVectorGenerationMode motionVectorGenerationMode { get; set; }
        public LightProbeUsage lightProbeUsage { get; set; }
        public GameObject lightProbeProxyVolumeOverride { get; set; }
        public Transform probeAnchor { get; set; }
        public ReflectionProbeUsage reflectionProbeUsage { get; set; }
        public string sortingLayerName { get; set; }
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];
        public int positionCount { get { return positions.Length; } set { Array.Resize(ref positions, value); } }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public float widthMultiplier { get; set; }
        public Color startColor { get; set; }
        public Color endColor { get; set; }
        public Gradient colorGradient { get; set; }
        public bool useWorldSpace { get; set; }
        public bool loop { get; set; }
        public int numCornerVertices { get; set; }
        public int numCapVertices { get; set; }
        public LineTextureMode textureMode { get; set; }
        public LineAlignment alignment { get; set; }
        public void SetPositions(Vector3[] positions) { Array.Copy(positions, this.positions, Math.Min(positions.Length, this.positions.Length)); }
        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, this.positions.Length);
            Array.Copy(this.positions, positions, n);
            return n;
        }
    }

    public class CanvasRenderer : Component { }
    public class Collider : Component { }
    public class Canvas : Component { }
    public class Light : Component { }

    public class Camera : Component
    {
        public float depth { get; set; }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
    }

    // No clip is loaded: every state plays as a one-second clip, from the first look after its object was off.
    public class Animator : Component
    {
        private float startTime;
        private int lastFrame = -2;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (Time.frameCount - lastFrame > 1) startTime = Time.time;
            lastFrame = Time.frameCount;
            return new AnimatorStateInfo { normalizedTime = Time.time - startTime };
        }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Vector3 rotationRateUnbiased { get { return Vector3.zero; } }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static Color ambientLight { get; set; }
        public static Material skybox { get; set; }
    }

    public static class GUI
    {
        internal static System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>(), drawn = new System.Collections.Generic.List<string>();
        internal static string clicked;
        // True for the one OnGUI pass after the player clicks the button of that text.
        public static bool Button(Rect position, string text) { drawn.Add(text); if (text != clicked) return false; clicked = null; return true; }
    }
}
