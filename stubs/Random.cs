// Stand-in for UnityEngine.Random: ranges drawn from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random random = new System.Random();

        // The max is excluded, as in Unity.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
