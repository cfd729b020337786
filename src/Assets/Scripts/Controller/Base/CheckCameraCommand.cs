/*
 * Sets which camera the shared UI canvas renders with: none while a GarageCamera or RouteCamera
 * object exists, otherwise the Camera on LevelCamera.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Base
{
    public class CheckCameraCommand : EventCommand
    {
        [Inject] public IScreenModel screenModel { get; set; }

        public override void Execute()
        {
            GameObject garageCamera = GameObject.Find("GarageCamera");
            if (garageCamera != null)
            {
                screenModel.Canvas.worldCamera = null;
                return;
            }
            GameObject routeCamera = GameObject.Find("RouteCamera");
            if (routeCamera != null)
            {
                screenModel.Canvas.worldCamera = null;
                return;
            }

            // Reached only when neither object is found. A LevelCamera object with a Camera
            // component must then exist, or this line throws.
            screenModel.Canvas.worldCamera = GameObject.Find("LevelCamera").GetComponent<Camera>();
        }
    }
}
