/*
 * Settles a finished level: it scores stars from the run time, sets the coin reward, updates the
 * stored best time or unlocks the next level, writes the star coin multiplier into GameConfig,
 * pays out, records the result and advances the level indices. It then logs the success, clears
 * the fail count and checkpoint state, shows the success screen and requests a save. The
 * collected-timer adjustment is added only after the star check, so it changes the stored and
 * logged time but not the stars.
 */
using System.Linq;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Extension;
using Firebase.Analytics;
using Fabric.Answers;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.Ad.Enums;
using Assets.Scripts.Service.TradPlus;
using strange.extensions.command.impl;
using UnityEngine;
using UnityEngine.Analytics;

namespace Assets.Scripts.Controller.Game
{
    public class SuccessCommand : EventCommand
    {
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public IGameModel gameModel { get; set; }
        [Inject]
        public IPlayerModel playerModel { get; set; }
        [Inject]
        public ILevelModel levelModel { get; set; }
        [Inject]
        public IApplicationLogger applicationLogger { get; set; }
        public override void Execute()
        {
            gameModel.LastResult.ElapsedTime = gameModel.CurrentTime;
            // Stars come from the raw elapsed time against thresholds scaled from the level's
            // startTime; each band includes its upper bound.
            var starCount = 1;
            var starMinimumTime = LevelItemsHelper.GetLevelItem(levelModel.CurrentLevelIndex).startTime;
            var star1Time = starMinimumTime*(1 + GameConfig.Star1TimePercent/100);
            var star2Time = starMinimumTime*(1 + GameConfig.Star2TimePercent/100);
            var star3Time = starMinimumTime * (1 + GameConfig.Star3TimePercent / 100);

            if (gameModel.LastResult.ElapsedTime <= star3Time)
            {
                starCount = 3;
            }
            if (gameModel.LastResult.ElapsedTime > star3Time && gameModel.LastResult.ElapsedTime <= star2Time)
            {
                starCount = 2;
            }
            if (gameModel.LastResult.ElapsedTime > star2Time)
            {
                starCount = 1;
            }
            gameModel.LastResult.ElapsedTime += gameModel.LastResult.CollectedTimer * GameConfig.CollectTimerValue;
            gameModel.LastResult.StarCount = starCount;
            // First-clear reward: a level with 4 collectable coins gives 4 × 25 + 5 = 105; the
            // replay branch below overrides it.
            gameModel.LastResult.RewardedCoin = levelModel.CurrentLevel.CollectableCoinCount * 25 + 5;


            var newUpdate = false;
                // Index is 1-based, so a stored result at position Index - 1 means the level was
                // cleared before; the reward then drops to 0 unless this run earns 3 stars and
                // beats the stored time, which pays SuccessCoinCount and replaces that time.
                if (playerModel.Results.Count != 0 && playerModel.Results.Count > gameModel.LastResult.Index - 1)
                {
                    newUpdate = true;
                    var levelResult = playerModel.Results[gameModel.LastResult.Index - 1];
                    gameModel.LastResult.RewardedCoin = 0;

                    if (gameModel.LastResult.StarCount == 3)
                    {
                        if (levelResult.ElapsedTime > gameModel.LastResult.ElapsedTime)
                        {
                            gameModel.LastResult.RewardedCoin = levelModel.CurrentLevel.SuccessCoinCount;
                            levelResult.ElapsedTime = gameModel.LastResult.ElapsedTime;

                        }
                        else
                        {
                            gameModel.LastResult.RewardedCoin = 0;
                        }
                    }
                }
                else
                {
                    // Only a first clear, with no stored result at that position, sets
                    // UnlockLevel.
                    levelModel.UnlockLevel = true;
                }

            GameConfig.StarCoinMultiplier = 0;
            // The base is LevelBaseCoin plus CurrentLevelIndex / 10 steps of
            // CoinIncreaseStepByLevel, boosted below by how much the star count improved.
            var mult = (int)((levelModel.CurrentLevelIndex / 10) * GameConfig.CoinIncreaseStepByLevel) + GameConfig.LevelBaseCoin;
            var collectedStars = playerModel.GetCollectedStarCount(levelModel.CurrentLevelIndex);
            // Stars held before this run decide the boost: from at most 1 to 2 stars ×4, from at
            // most 1 to 3 stars ×10, from 2 to 3 stars ×3; any other case keeps the base.
            if ((collectedStars <= 1) && (starCount == 2))
            {
                mult *= 4;
            }
            if ((collectedStars <= 1) && (starCount == 3))
            {
                mult *= 10;
            }
            if ((collectedStars == 2) && (starCount == 3))
            {
                mult *= 3;
            }
            GameConfig.StarCoinMultiplier = mult;

            playerModel.CashIn(gameModel.LastResult.GetTotalCoin());
            
            // Results are appended only while fewer than 100 are stored, and both level indices
            // below are capped at 100.
            if (playerModel.Results.Count < 100)
            {
                playerModel.AddResult(gameModel.LastResult);
            }
            // With LastLevelIndex 7, clearing level 7 makes it 8, while replaying level 3 leaves
            // it at 7 and sets NextLevelIndex to 4.
            if (playerModel.LastLevelIndex == levelModel.CurrentLevelIndex)
            {
                playerModel.LastLevelIndex++;
            }
            playerModel.NextLevelIndex = levelModel.CurrentLevelIndex + 1;
            if (playerModel.LastLevelIndex > 100)
            {
                playerModel.LastLevelIndex = 100;
            }
            if (playerModel.NextLevelIndex > 100)
            {
                playerModel.NextLevelIndex = 100;
            }

            applicationLogger.LevelSuccess(levelModel.CurrentLevel.Id, vehicleModel.CurrentVehicle.Id,
                gameModel.LastResult.ElapsedTime, levelModel.CurrentLevel.CollectableCoinCount,
                gameModel.LastResult.CollectedCoin, gameModel.LastResult.CollectedTimer,
                gameModel.LastResult.RewardedCoin, starCount, playerModel.Settings.ControllerType.ToString());

            applicationLogger.SendOfflineLogs();


            playerModel.FailCount = 0;
            gameModel.AdvicedOnce = false;

            // With no checkpoint stored, the next RetryCommand starts from the level's start
            // point.
            gameModel.LastCheckPoint = null;
            gameModel.CheckPointUsed = false;
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.SuccessScreen);
            dispatcher.Dispatch(GameEvent.SaveGame);
        }
    }
}
