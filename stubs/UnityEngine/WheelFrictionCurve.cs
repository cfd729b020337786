// Stand-in for Unity's UnityEngine.WheelFrictionCurve (engine not available here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Tyre friction settings of a wheel.
    /// </summary>
    [Serializable]
    public struct WheelFrictionCurve
    {
        public float extremumSlip;
        public float extremumValue;
        public float asymptoteSlip;
        public float asymptoteValue;
        public float stiffness;
    }
}
