// Stand-in for Unity's UnityEngine.RenderTexture (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A texture a camera renders into.
    /// </summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height)
        {
        }
    }
}
