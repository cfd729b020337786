using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Root of the level scene (tagged LevelRoot); the car is loaded under it and starts at
    /// StartPoint.
    /// </summary>
    public class LevelView : EventView
    {
        public Transform StartPoint;
    }
}
