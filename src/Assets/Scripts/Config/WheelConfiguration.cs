using System;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// Settings copied onto every wheel collider: mass, damping and suspension.
    /// </summary>
    [Serializable]
    public class WheelConfiguration
    {
        public float WheelMass;
        public float WheelDampingRate;
        public float SuspensionDistance;
        public float SuspensionSpring;
        public float SuspensionDamper;
    }
}
