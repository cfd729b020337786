// Stand-in for Unity's UnityEngine.Mesh (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Vertex positions only; reading or writing them copies the array, as in Unity.
    /// </summary>
    public sealed class Mesh : Object
    {
        Vector3[] points = new Vector3[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])points.Clone(); }
            set { points = (Vector3[])value.Clone(); }
        }
    }
}
