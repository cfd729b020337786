// Stand-in for Unity's UnityEngine.Texture2D (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// An image texture.
    /// </summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height)
        {
        }
    }
}
