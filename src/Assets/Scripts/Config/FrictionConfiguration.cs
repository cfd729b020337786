using System;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// A wheel friction curve: extremum and asymptote points and stiffness.
    /// </summary>
    [Serializable]
    public class FrictionConfiguration
    {
        public float ExtremumSlip;
        public float ExtremumValue;
        public float AsymptoteSlip;
        public float AsymptoteValue;
        public float Stiffness;
    }
}
