// Stand-in for Unity's UnityEngine.MeshFilter (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Holds the mesh of its object.
    /// </summary>
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
