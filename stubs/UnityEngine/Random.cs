// Stand-in for UnityEngine.Random (Unity's random numbers).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rand = new System.Random();

        // float range: min and max inclusive
        public static float Range(float min, float max) { return min + (float)s_Rand.NextDouble() * (max - min); }
        // int range: max exclusive
        public static int Range(int min, int max) { return max > min ? s_Rand.Next(min, max) : min; }
    }
}
