// Stand-in for Unity's UnityEngine.UI.Image (engine not available here).
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI image showing a sprite.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>
        /// Sizes the image to its sprite's pixel size.
        /// </summary>
        public void SetNativeSize()
        {
            if (sprite != null)
            {
                rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
            }
        }
    }
}
