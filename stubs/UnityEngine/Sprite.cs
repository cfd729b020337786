// Stand-in for Unity's UnityEngine.Sprite (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A rectangle of a texture.
    /// </summary>
    public sealed class Sprite : Object
    {
        Sprite()
        {
        }

        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }
}
