// Stand-in for Unity's UnityEngine.Rendering.ShadowCastingMode (engine not available here); the namespace is only imported.
namespace UnityEngine.Rendering
{
    /// <summary>
    /// Whether a renderer casts shadows.
    /// </summary>
    public enum ShadowCastingMode
    {
        Off,
        On
    }
}
