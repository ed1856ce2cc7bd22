// Stand-in for UnityEngine's Random (engine not available): a seedable generator with Unity's int Range
// (max-exclusive).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_rng = new System.Random();
        public static void InitState(int seed) => s_rng = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : s_rng.Next(min, max);
    }
}
