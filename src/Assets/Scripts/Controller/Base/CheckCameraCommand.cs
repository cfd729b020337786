using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Base
{
    /// <summary>
    /// Points the UI canvas at the level camera, but only when neither the garage camera nor the
    /// route camera is present.
    /// </summary>
    public class CheckCameraCommand : EventCommand
    {
        [Inject] public IScreenModel screenModel { get; set; }

        public override void Execute()
        {
            GameObject VehicleCameraSetup = GameObject.Find("GarageCamera");
            if (VehicleCameraSetup != null)
            {
                screenModel.Canvas.worldCamera = null;
                return;
            }
            GameObject RouteVehicle = GameObject.Find("RouteCamera");
            if (RouteVehicle != null)
            {
                screenModel.Canvas.worldCamera = null;
                return;
            }

            // If none of the three named cameras exists, Find returns null and GetComponent
            // throws.
            screenModel.Canvas.worldCamera = GameObject.Find("LevelCamera").GetComponent<Camera>();
        }
    }
}
