// Stand-in for Unity's UnityEngine.WheelCollider (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Wheel settings with Unity's defaults; the struct properties hand out copies.
    /// </summary>
    public sealed class WheelCollider : Collider
    {
        public float mass { get; set; } = 20f;

        public float wheelDampingRate { get; set; } = 0.25f;

        public float suspensionDistance { get; set; } = 0.3f;

        public JointSpring suspensionSpring { get; set; } = new JointSpring { spring = 35000f, damper = 4500f, targetPosition = 0.5f };

        public WheelFrictionCurve forwardFriction { get; set; } = new WheelFrictionCurve { extremumSlip = 0.4f, extremumValue = 1f, asymptoteSlip = 0.8f, asymptoteValue = 0.5f, stiffness = 1f };

        public WheelFrictionCurve sidewaysFriction { get; set; } = new WheelFrictionCurve { extremumSlip = 0.2f, extremumValue = 1f, asymptoteSlip = 0.5f, asymptoteValue = 0.75f, stiffness = 1f };
    }
}
