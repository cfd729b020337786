// Stand-in for Unity's UnityEngine.WaitForSeconds (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Makes a coroutine wait in scaled time, so it stalls while Time.timeScale is 0.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
