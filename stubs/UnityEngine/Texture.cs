// Stand-in for Unity's UnityEngine.Texture (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Base of textures: a size, no pixels.
    /// </summary>
    public class Texture : Object
    {
        protected Texture(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }

        public int height { get; private set; }
    }
}
