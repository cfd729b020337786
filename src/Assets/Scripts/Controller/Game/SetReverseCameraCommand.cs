/*
 * Applies the reverse-camera flag from the player's settings to the vehicle model, then asks for
 * the game to be saved.
 */
using System.Runtime.Remoting.Contexts;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.Game;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class SetReverseCameraCommand : EventCommand
    {
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public IPlayerModel playerModel { get; set; }
        public override void Execute()
        {
            vehicleModel.SetReverseCamera(playerModel.Settings.IsReverseCameraOn);
            dispatcher.Dispatch(GameEvent.SaveGame);
        }
    }
}
