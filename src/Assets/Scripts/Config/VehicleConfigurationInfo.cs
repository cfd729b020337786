using System;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// One vehicle's handling profile: controller, wheel and tyre friction settings.
    /// </summary>
    [Serializable]
    public class VehicleConfigurationInfo
    {
        public string VehicleName;
        public InternalConfiguration InternalConf;
        public WheelConfiguration WheelConf;
        public FrictionConfiguration ForwardFriction;
        public FrictionConfiguration SidewaysFriction;
    }
}
