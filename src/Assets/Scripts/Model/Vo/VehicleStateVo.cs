using System;
using System.Collections.Generic;
using Assets.Scripts.View.Menu.Garage;

namespace Assets.Scripts.Model.Vo
{
    /// <summary>
    /// A vehicle the player owns: its id, chosen colour id and vinyl id per part.
    /// </summary>
    [Serializable]
    public class VehicleStateVo
    {
        public int Id;
        public string Color;
        public Dictionary<VehicleVinylCategories, string> Vinyls = new Dictionary<VehicleVinylCategories, string>();

        public VehicleStateVo(int id)
        {
            Id = id;
        }
    }
}
