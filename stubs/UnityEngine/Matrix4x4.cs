// Stand-in for Unity's UnityEngine.Matrix4x4 (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A transform matrix, kept as the translation, rotation and scale it was built from.
    /// </summary>
    public struct Matrix4x4
    {
        Vector3 translation;
        Quaternion rotation;
        Vector3 scale;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, rotation = q, scale = s };

        public Vector3 MultiplyPoint3x4(Vector3 point) => translation + rotation * Vector3.Scale(scale, point);
    }
}
