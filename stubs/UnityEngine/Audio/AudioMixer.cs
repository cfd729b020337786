// Stand-in for Unity's UnityEngine.Audio.AudioMixer (engine not available here); the namespace is only imported.
namespace UnityEngine.Audio
{
    /// <summary>
    /// A mixer asset that routes audio; nothing is mixed here.
    /// </summary>
    public class AudioMixer : Object
    {
    }
}
