// Stands in for Unity's UnityEngine.Time: a fixed step per frame (one FixedUpdate a frame), so a run repeats.
namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return 0.02f; } }
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static int frameCount { get; private set; }
        internal static void Step() { frameCount++; now += deltaTime; }
        internal static void Reset() { now = 0; frameCount = 0; }
    }
}
