/*
 * Holds what a vinyl preview needs: the sprite and the car-part category it goes on.
 */
using Assets.Scripts.View.Menu.Garage;
using UnityEngine;

namespace Assets.Scripts.View.Car
{
    public class VehicleVinylItem
    {
        public Sprite sprite;

        public VehicleVinylCategories category;

        public string Id;
    }
}
