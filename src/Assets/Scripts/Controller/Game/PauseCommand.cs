/*
 * Pauses a run: turns off the vehicle's audio component, stops the engine sound, sets the game
 * state to Pause, freezes time, opens the pause screen and saves.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using EVP;
using GhostCar;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class PauseCommand : EventCommand
    {
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IVehicleModel vehicleModel { get; set; }

        public override void Execute()
        {
            VehicleAudio vehicleAudio = vehicleModel.Vehicle.GetComponent<VehicleAudio>();
            vehicleAudio.enabled = false;
            vehicleAudio.newEngineSound.StopEngineAudio();
            gameModel.State = GameState.Pause;
            // With timeScale at 0, physics and scaled timers stop until something sets it back.
            Time.timeScale = 0;

            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.PauseScreen);
            dispatcher.Dispatch(GameEvent.SaveGame);
        }
    }
}
