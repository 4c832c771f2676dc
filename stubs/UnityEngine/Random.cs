// Stands in for Unity's UnityEngine.Random (int Range excludes max).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random();
        /// <summary>
        /// A seed gives System.Random's sequence here, not Unity's.
        /// </summary>
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int minInclusive, int maxExclusive) { return maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive); }
        static float R() { return (float)rng.NextDouble() * 2f - 1f; }
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(R(), R(), R()); while (v.x * v.x + v.y * v.y + v.z * v.z > 1f);
                return v;
            }
        }
        public static Quaternion rotation
        {
            get
            {
                float x = R(), y = R(), z = R(), w = R();
                float n = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
                return n < 1e-4f ? Quaternion.identity : new Quaternion(x / n, y / n, z / n, w / n);
            }
        }
    }
}
