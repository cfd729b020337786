// Stand-in for Unity's UnityEngine.WaitForSecondsRealtime (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Makes a coroutine wait in unscaled time, whatever Time.timeScale is.
    /// </summary>
    public class WaitForSecondsRealtime
    {
        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }
    }
}
