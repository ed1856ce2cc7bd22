// Stand-in for UnityEngine's Random (engine not available): a seedable generator with Unity's ranges
// (float Range inclusive, int Range max-exclusive).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_rng = new System.Random();
        public static void InitState(int seed) => s_rng = new System.Random(seed);
        public static float value => (float)s_rng.NextDouble();
        public static float Range(float min, float max) => min + (float)s_rng.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : s_rng.Next(min, max);
    }
}
