/*
 * Stores the requested reward type and shows a Unity Ads video. When a view finishes, it logs the
 * event, adds GameConfig.garageWatchAdCoinPrize to the player's coins and saves.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service.NetConnection;
using strange.extensions.command.impl;
using UnityEngine.Advertisements;

namespace Assets.Scripts.Controller.Ad
{
    public class ShowRewardedAdCommand : EventCommand
    {
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }
        [Inject] public INetConnectionService netConnectionService { get; set; }
        [Inject] public IApplicationLogger applicationLogger { get; set; }

        public override void Execute()
        {
            // A payload that cannot be unboxed to RewardType makes this cast throw.
            gameModel.RewardType = (RewardType)evt.data;
            ShowOptions options = new ShowOptions();
            options.resultCallback = AdCallbackhandler;
            // Show returns before the ad ends; the outcome arrives later through
            // AdCallbackhandler.
            Advertisement.Show(options);
        }

        void AdCallbackhandler(ShowResult result)
        {
            // Failed and Skipped give nothing. Only Finished pays out, whatever RewardType was
            // stored.
            switch (result)
            {
                case ShowResult.Failed:
                    break;
                case ShowResult.Skipped:
                    break;
                case ShowResult.Finished:
                    {
                        applicationLogger.MainMenuRewardedVideoClicked(GameConfig.garageWatchAdCoinPrize, playerModel.LastLevelIndex);
                        playerModel.Coin += GameConfig.garageWatchAdCoinPrize;
                        dispatcher.Dispatch(GameEvent.SaveGame);
                        break;
                    }
            }
        }
    }
}
