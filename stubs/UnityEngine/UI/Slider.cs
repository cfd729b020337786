// Stand-in for Unity's UnityEngine.UI.Slider (engine not available here).
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI slider's value.
    /// </summary>
    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}
