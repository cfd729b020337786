/*
 * Runs after a rewarded ad closes and turns the result into game events by comparing what was
 * asked for (RequestType) with what was earned (RewardType). A coin request pays out only when the
 * reward is also coins. Checkpoint and extra-time requests report either watched or skipped. Every
 * path ends by hiding the loader and flushing the ad service's callbacks.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service.Ad.Interfaces;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Ad
{
    public class AdClosedCommand : EventCommand
    {
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IScreenModel screenModel { get; set; }

        [Inject] public IAdService adService { get; set; }

        public override void Execute()
        {
            // A coin request whose reward is not coins falls through to the closing steps with no
            // payout or event.
            if (adService.RequestType == AdRewardType.Coin)
            {
                if (adService.RewardType == AdRewardType.Coin)
                {
                    playerModel.CashIn(GameConfig.garageWatchAdCoinPrize);

                    dispatcher.Dispatch(GameEvent.PlayAudio, AudioClipType.CashIn);

                    screenModel.ClearCallbacks();
                    screenModel.Description = GameConfig.garageWatchAdCoinPrize.ToString();
                    // The confirm handler is attached only when LoadLevel is true, so confirming
                    // the reward panel dispatches LoadLevel only in that case.
                    if (screenModel.LoadLevel)
                    {
                        screenModel.OnConfirm = () =>
                        {
                            dispatcher.Dispatch(GameEvent.LoadLevel);
                        };
                    }
                    dispatcher.Dispatch(ScreenEvent.OpenPanel, GameElement.RewardPanel);
                    dispatcher.Dispatch(GameEvent.SaveGame);
                }
            }
            else if (adService.RequestType == AdRewardType.CheckPoint)
            {
                if (adService.RewardType == AdRewardType.CheckPoint)
                {
                    dispatcher.Dispatch(AdResultEvent.CheckPointWatched);
                }
                else
                {
                    dispatcher.Dispatch(AdResultEvent.CheckPointSkipped);
                }
            }
            else if (adService.RequestType == AdRewardType.ExtraTime)
            {
                if (adService.RewardType == AdRewardType.ExtraTime)
                {
                    dispatcher.Dispatch(AdResultEvent.ExtraTimeWatched);
                }
                else
                {
                    dispatcher.Dispatch(AdResultEvent.ExtraTimeSkipped);
                }
            }
            // Runs for every RequestType, including ones not matched above.
            dispatcher.Dispatch(ScreenEvent.HideLoader);
            adService.FlushCallbacks();
        }
    }
}
