// Stand-in for Unity's UnityEngine.AudioSource (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A sound source; no sound here.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        public void Stop()
        {
        }
    }
}
