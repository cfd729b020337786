// Stand-in for Unity's UnityEngine.Time (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Frame time as the host steps it; scaled values follow timeScale, unscaled ones do not.
    /// </summary>
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float time { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float realtimeSinceStartup => unscaledTime;

        public static int frameCount { get; private set; }

        internal static void Advance(float frameTime)
        {
            frameCount++;
            unscaledDeltaTime = frameTime;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
            unscaledTime += frameTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
            frameCount = 0;
        }
    }
}
