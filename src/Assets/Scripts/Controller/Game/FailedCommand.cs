/*
 * Handles a level failure once per run: it stops ghost recording and post effects, counts and logs
 * the failure, and marks the game Completed. A first time-up freezes the game and shows a
 * time-purchase popup. Otherwise the vehicle is disabled and either the continue panel or the fail
 * screen opens. Both paths save the game.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.NetConnection;
using EVP;
using GhostCar;
using strange.extensions.command.impl;
using UnityEngine;
using System;

namespace Assets.Scripts.Controller.Game
{
    public class FailedCommand : EventCommand
    {
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public ILevelModel levelModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }
        [Inject] public IApplicationLogger applicationLogger { get; set; }
        [Inject] public INetConnectionService netConnectionService { get; set; }

        public override void Execute()
        {
            // State is set to Completed below, so a second failure event in the same run returns
            // here.
            if (gameModel.State != GameState.Playing)
            {
                return;
            }
            GhostCarView ghostCarView = vehicleModel.Vehicle.GetComponent<GhostCarView>();
            ghostCarView.StopRecording();
            Camera.main.GetComponent<PostProcessEffects>().disableEffect = true;
            Camera.main.GetComponent<PostProcessEffects>().FinalizeAllEffects();
            playerModel.FailCount++;

            // evt.data must hold a FailType value.
            gameModel.FailType = (FailType)evt.data;

            string FailStringType = String.Empty;
            // Maps the fail type to a log label. FailType.Fuel and any other unlisted value log as
            // Undefined.
            switch (gameModel.FailType)
            {
                case FailType.Exploded:
                    FailStringType = "Exploded";
                    break;
                case FailType.Stuck:
                    FailStringType = "Stuck";
                    break;
                case FailType.TimeisUp:
                    FailStringType = "TimeIsUp";
                    break;
                default:
                    FailStringType = "Undefined";
                    break;
            }

            applicationLogger.LevelFail(levelModel.CurrentLevel.Id, FailStringType, vehicleModel.CurrentVehicle.Id, gameModel.CurrentTime, levelModel.CurrentLevel.CollectableCoinCount, gameModel.LastResult.CollectedCoin, gameModel.LastResult.CollectedTimer, 0, 0, playerModel.Settings.ControllerType.ToString());
            gameModel.State = GameState.Completed;
            ghostCarView.SaveValues(true,gameModel.LastResult.ElapsedTime);
            VehicleStateVo state = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id);

            // Taken only while TimeBuyAdviced is false, which is then set true so a later time-up
            // goes to the else branch. The vehicle is not disabled here; only time is frozen and
            // engine audio stopped.
            if (gameModel.FailType == FailType.TimeisUp && !gameModel.TimeBuyAdviced)
            {
                Time.timeScale = 0;

                VehicleAudio vehicleAudio = vehicleModel.Vehicle.GetComponent<VehicleAudio>();
                vehicleAudio.enabled = false;
                vehicleAudio.newEngineSound.StopEngineAudio();

                dispatcher.Dispatch(PopupEvents.ShowPopupRequest, Popups.TimeIsUp);
                gameModel.TimeBuyAdviced = true;
            }
            else
            {
                vehicleModel.Disable();
                // The continue panel needs an unused checkpoint and is never offered for Fuel or
                // TimeisUp failures. It returns after its own save, so SaveGame is dispatched once
                // on every path.
                if (gameModel.CheckPointUsed == false && gameModel.LastCheckPoint != null && gameModel.FailType != FailType.Fuel && gameModel.FailType != FailType.TimeisUp)
                {
                    dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.ContinuePanel);
                    dispatcher.Dispatch(GameEvent.SaveGame);
                    return;
                }
                else
                {
                    dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.FailScreen);
                }
            }
            dispatcher.Dispatch(GameEvent.SaveGame);
        }
    }
}
