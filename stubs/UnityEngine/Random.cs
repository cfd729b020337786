// Stand-in for Unity's UnityEngine.Random (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Random numbers in a range.
    /// </summary>
    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// From min to max, both included.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
    }
}
