// Stand-in for Unity's UnityEngine.UI.Button (engine not available here).
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI button; whether it takes clicks.
    /// </summary>
    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }
}
