/*
 * Receives the vehicle, game, player and screen models by injection, but its Execute reads and
 * changes none of them.
 */
using Assets.Scripts.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Game
{
    public class BuyFuelCommand : EventCommand
    {
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }

        public override void Execute()
        {

        }
    }
}
