// Stand-in for Unity's UnityEngine.MeshRenderer (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// The renderer of a mesh.
    /// </summary>
    public class MeshRenderer : Renderer
    {
    }
}
