// Stand-in for Unity's UnityEngine.Graphics (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Draws nothing; a blit is recorded so a host can see the material it went through.
    /// </summary>
    public static class Graphics
    {
        /// <summary>
        /// Host side, not Unity API: the material of the last Blit.
        /// </summary>
        public static Material LastBlitMaterial { get; internal set; }

        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
            LastBlitMaterial = mat;
        }
    }
}
