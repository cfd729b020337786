/*
 * Restarts the current level, from the last checkpoint when one is stored and from the level's
 * start point otherwise. It logs the start, resets per-run flags and the HUD coin counters,
 * reapplies the player's saved upgrades for the current vehicle, sets the camera, enables the
 * vehicle, resets the game model and shows the HUD. A checkpoint restart freezes time, asks for
 * the RSG timer and ends with the vehicle controller off; a fresh start keeps time at 1 and asks
 * for a direct start.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Extension;
using Assets.Scripts.Model;
using Assets.Scripts.Service.TradPlus;
using Assets.Scripts.View.Game;
using DG.Tweening;
using EVP;
using Firebase.Analytics;
using Fabric.Answers;
using strange.extensions.command.impl;
using UnityEngine;
using UnityEngine.Analytics;

namespace Assets.Scripts.Controller.Game
{
    public class RetryCommand : EventCommand
    {
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public ILevelModel levelModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }
        [Inject] public IApplicationLogger applicationLogger { get; set; }

        public override void Execute()
        {
            Camera.main.GetComponent<PhotoEffect>().enabled = false;
            var levelStatus = "Undefined";
            // The run counts as a replay only when the furthest level reached is past this level's
            // Id: with LastLevelIndex 5, Id 3 logs "Replay" and Id 5 logs "FirstTime".
            if (playerModel.LastLevelIndex > levelModel.CurrentLevel.Id)
            {
                levelStatus = "Replay";
            }
            else
            {
                levelStatus = "FirstTime";
            }
            applicationLogger.LevelStart(levelModel.CurrentLevel.Id, levelStatus,
                vehicleModel.CurrentVehicle.Id, playerModel.Settings.ControllerType.ToString());

            Time.timeScale = 1;
            gameModel.TimeBuyAdviced = false;
            gameModel.CheckPointUsed = false;
            if (gameModel.LastCheckPoint != null)
            {
                // Time stays at 1 on the start-point path; only a checkpoint restart sets it to 0.
                Time.timeScale = 0;
                vehicleModel.Disable();
                gameModel.CheckPointUsed = true;
                vehicleModel.ResetPositions(gameModel.LastCheckPoint.transform);
                dispatcher.Dispatch(TimerEvents.RequestRSGTimer);
            }
            else
            {
                vehicleModel.ResetPositions(levelModel.LevelView.StartPoint);
                dispatcher.Dispatch(TimerEvents.RequestDirectStart);
            }

            HudScreenView.coinCurrentValue = 0;
            HudScreenView.coinLabelTarget = 0;

            var vehicleStateVo = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id);
            vehicleModel.SetUpgrades(vehicleStateVo);

            vehicleModel.SetCamera(vehicleModel.CameraMode);
            vehicleModel.Enable();
            gameModel.Reset(levelModel.CurrentLevelIndex);
            screenModel.ShowSuccessAd = true;
            screenModel.HUDCounter = false;
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.HudScreen);

            if (gameModel.LastCheckPoint!=null)
            {
                // Done after Enable() and the screen change, so a checkpoint restart ends with the
                // controller switched off.
                vehicleModel.Vehicle.GetComponent<VehicleController>().enabled = false;
            }
        }
    }
}
