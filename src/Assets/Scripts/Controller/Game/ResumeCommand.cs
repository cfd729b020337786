using System.Runtime.Remoting.Contexts;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.Game;
using EVP;
using Firebase.Analytics;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class ResumeCommand : EventCommand
    {
        [Inject]
        public IGameModel gameModel { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        [Inject]
        public IScreenModel screenModel { get; set; }

        /// <summary>
        /// Undoes the pause (playing state, normal time, engine audio on) and shows the HUD again.
        /// The screen change is dispatched only when the HUD is not already the current screen, so
        /// it is never re-entered.
        /// </summary>
        public override void Execute()
        {
            gameModel.State = GameState.Playing;
            Time.timeScale = 1;
            vehicleModel.Vehicle.GetComponent<VehicleAudio>().enabled = true;
            screenModel.HUDCounter = false;
            if (screenModel.Current != GameElement.HudScreen)
            {
                dispatcher.Dispatch(ScreenEvent.ChangeScreen,GameElement.HudScreen);
            }
        }
}
}
