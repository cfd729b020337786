/*
 * Restarts progress: shows the loading screen, resets the player model, seeds level 1, the
 * starting coins and vehicle 1, then logs in to the back end again.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.BackEnd;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Base
{
    public class RestartCommand : EventCommand
    {
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IBackEndService backEndService { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.LoadingScreen);
            playerModel.Reset();
            playerModel.LastLevelIndex = 1;
            playerModel.NextLevelIndex = 1;
            playerModel.Coin = GameConfig.InitCoinAmount;
            // Same defaults as AuthCommand plus NextLevelIndex. Unlike AuthCommand, no template is
            // set before Login.
            playerModel.AddVehicle(new VehicleStateVo(1));
            backEndService.Login();
        }
    }
}
