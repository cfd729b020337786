/*
 * Seeds the player model with starting values (level 1, GameConfig.InitCoinAmount coins and
 * vehicle 1), then hands it to the back end as a template before logging in.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.BackEnd;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Base
{
    public class AuthCommand : EventCommand
    {
        [Inject] public IBackEndService backEndService { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }

        public override void Execute()
        {
            playerModel.LastLevelIndex = 1;
            playerModel.Coin = GameConfig.InitCoinAmount;
            playerModel.AddVehicle(new VehicleStateVo(1));
            backEndService.SetTemplate(playerModel);
            backEndService.Login();
        }
    }
}
