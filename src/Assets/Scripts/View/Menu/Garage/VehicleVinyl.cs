using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu.Garage
{
    /// <summary>
    /// A vinyl a car can carry: its id, its sprite and the part category it goes on.
    /// </summary>
    [Serializable]
    public class VehicleVinyl
    {
        public string id;
        public Sprite sprite;
        public VehicleVinylCategories category;
    }
}
