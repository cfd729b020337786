// Stand-in for Unity's UnityEngine.RectTransform (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// The Transform of a UI object; AddComponent&lt;RectTransform&gt;() turns an object's Transform into one.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        internal RectTransform()
        {
        }

        public Vector2 sizeDelta { get; set; }
    }
}
