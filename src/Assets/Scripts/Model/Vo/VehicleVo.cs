using System;

namespace Assets.Scripts.Model.Vo
{
    /// <summary>
    /// A vehicle of the vehicle list; its name is also its bundle and prefab name.
    /// </summary>
    [Serializable]
    public class VehicleVo
    {
        public int Id;
        public string Name;
    }
}
