// Stand-in for Unity's UnityEngine.UI.Text (engine not available here).
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI label: its text and colour.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";

        public Color color { get; set; } = Color.white;
    }
}
