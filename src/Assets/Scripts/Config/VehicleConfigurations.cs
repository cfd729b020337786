using System;
using System.Collections.Generic;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// The handling profiles of all vehicles, stored as JSON.
    /// </summary>
    [Serializable]
    public class VehicleConfigurations
    {
        public List<VehicleConfigurationInfo> Configurations = new List<VehicleConfigurationInfo>();
    }
}
