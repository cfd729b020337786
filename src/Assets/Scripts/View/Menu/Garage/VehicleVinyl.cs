using System;
using UnityEngine;

namespace Assets.Scripts.View.Menu.Garage
{
    /// <summary>
    /// A vinyl a car can carry: its id and its sprite.
    /// </summary>
    [Serializable]
    public class VehicleVinyl
    {
        public string id;
        public Sprite sprite;
    }
}
