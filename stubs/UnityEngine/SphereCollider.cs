// Stand-in for Unity's UnityEngine.SphereCollider (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A sphere-shaped collider.
    /// </summary>
    public class SphereCollider : Collider
    {
    }
}
