// Replacement for TextMesh Pro's mesh record, written from the project's callers.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// The laid-out vertices of one material's characters and the mesh that shows them.
    /// </summary>
    public struct TMP_MeshInfo
    {
        public Vector3[] vertices;
        public Mesh mesh;
    }
}
