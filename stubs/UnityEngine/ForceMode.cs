// Stand-in for Unity's UnityEngine.ForceMode (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// How a force is applied to a Rigidbody.
    /// </summary>
    public enum ForceMode
    {
        Force = 0,
        Acceleration = 5,
        Impulse = 1,
        VelocityChange = 2
    }
}
