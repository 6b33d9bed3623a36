// Stand-in for UnityEngine.Random: random numbers from System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random m_random = new System.Random();

        /// <summary>A whole number from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : m_random.Next(min, max);
        }

        /// <summary>A number from min to max.</summary>
        public static float Range(float min, float max)
        {
            return min + (float)m_random.NextDouble() * (max - min);
        }
    }
}
