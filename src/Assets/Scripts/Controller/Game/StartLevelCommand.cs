/*
 * Starts play once the level is ready: it announces LevelLoading, waits until both environment and
 * car are loaded, returns to the level screen when no vehicle exists, and otherwise enables the
 * vehicle controller and post effects and dispatches Retry to place the car.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.Game;
using EVP;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game 
{
    public class StartLevelCommand : EventCommand
    {
        [Inject]
        public ISceneModel sceneModel { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(GameEvent.LevelLoading);
            // Until both flags are set this call does nothing; InitEnvironmentCommand sets
            // EnvironmentLoaded and dispatches StartLevel again.
            if (!sceneModel.EnvironmentLoaded || !sceneModel.CarLoaded)
            {
                return;
            }

            if (vehicleModel.Vehicle == null)
            {
                dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.LevelScreen);
                return;
            }

            var controller = vehicleModel.Vehicle.GetComponent<VehicleController>();
            controller.enabled = true;

            Camera.main.GetComponent<PostProcessEffects>().disableEffect = false;
            dispatcher.Dispatch(GameEvent.Retry);
        }
    }
}
