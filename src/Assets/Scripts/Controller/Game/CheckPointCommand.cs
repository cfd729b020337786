/*
 * Returns the vehicle to the last checkpoint after a failure. It repositions the vehicle,
 * reapplies saved upgrades and the camera, and freezes time. It then resets the game state for the
 * level while keeping the clock values, and switches to the HUD.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class CheckPointCommand : EventCommand
    {
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public ILevelModel levelModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }
        public override void Execute()
        {

            // With no checkpoint recorded, the vehicle stays where it is, but the rest of the
            // restore still runs.
            if (gameModel.LastCheckPoint != null)
            {
                vehicleModel.ResetPositions(gameModel.LastCheckPoint.transform);
            }
            VehicleStateVo state = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id);
            vehicleModel.SetUpgrades(state);
            vehicleModel.SetCamera(vehicleModel.CameraMode);
            // The vehicle is left disabled and time frozen; this command does not undo either.
            vehicleModel.Disable();
            Time.timeScale = 0;
            // The game state is reset before the remaining time and the run's elapsed time are
            // restored. The reset would otherwise overwrite them.
            var currentTime = gameModel.CurrentTime;
            gameModel.Reset(levelModel.CurrentLevelIndex);
            gameModel.RemainingTime = gameModel.CheckPointTimeRemaining;
            gameModel.CurrentTime = currentTime;
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.HudScreen);
        }
    }
}
