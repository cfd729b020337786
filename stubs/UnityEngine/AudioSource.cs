// Stand-in for Unity's UnityEngine.AudioSource (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Play state, volume and mute, no sound. A disabled or inactive source does not play.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        bool playing;

        public float volume { get; set; } = 1f;

        public bool mute { get; set; }

        public bool isPlaying => playing && enabled && gameObject.activeInHierarchy;

        public void Play()
        {
            playing = enabled && gameObject.activeInHierarchy;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
