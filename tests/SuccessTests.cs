/*
 * Checks the success flow: payout, unlock, save, star bands, retries, the last level and the
 * rating prompt. Succeed sets CurrentTime, dispatches Success and returns the success screen view,
 * so each test controls the finishing time exactly.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.End;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SuccessTests : GameTest
    {
        private SuccessScreenView Succeed(float time)
        {
            Get<IGameModel>().CurrentTime = time;
            Dispatch(GameEvent.Success);
            return Object.FindObjectOfType<SuccessScreenView>();
        }

        [Fact]
        public void FirstClearPaysUnlocksSavesAndShowsResult()
        {
            PlayLevel();
            var playerModel = Get<IPlayerModel>();
            var coins = playerModel.Coin;
            Get<IGameModel>().LastResult.CollectedCoin = 2;
            Get<IGameModel>().LastResult.CollectedTimer = 1;
            var view = Succeed(50.25f);
            // One collected timer turns 50.25 s into a stored time of 55.25 s.
            Assert.Equal(55.25f, playerModel.Results[0].ElapsedTime);
            // For this run the expected gain is 20 + 100 + 5 + 1000 = 1125 coins.
            Assert.Equal(coins + 2 * 10 + 4 * 25 + 5 + 100 * 10, playerModel.Coin);
            Assert.True(Get<ILevelModel>().UnlockLevel);
            Assert.Equal(2, playerModel.LastLevelIndex);
            Assert.Equal(2, playerModel.NextLevelIndex);
            Assert.Contains("LevelSuccess(level_id=1", Output.ToString());
            // The time label uses minutes, seconds and milliseconds: 55.25 s shows as 00:55.250.
            Assert.Equal("00:55.250", view.TimeLabel.text);
            Assert.True(view.Stars[2].activeSelf);
            Assert.Equal("Level 1", view.TitleLabel.text);
            Assert.True(view.NextLevelButton.activeSelf);
            view.OnShareClick();
            Assert.Contains("level 1. Come and beat me! https://play.google.com/store/apps/details?id=com.example.game", EngineHost.LastShare);
            view.OnMainMenuClick();
            Run(1);
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);
            Boot();
            // A fresh Boot reads the same coin total, so Success saved the player.
            Assert.Equal(playerModel.Coin, Get<IPlayerModel>().Coin);
        }

        [Theory]
        [InlineData(10f, 0f, 3)]
        [InlineData(10f, 0.01f, 2)]
        [InlineData(30f, 0f, 2)]
        [InlineData(30f, 0.01f, 1)]
        public void StarsIncludeEachBandsBound(float percent, float over, int stars)
        {
            PlayLevel();
            // The times sit on the bounds 10% and 30% above 60 s, or 0.01 s past them: 66 s gives
            // three stars and 66.01 s two, 78 s two and 78.01 s one, so each bound belongs to the
            // better band.
            Succeed(60f * (1 + percent / 100) + over);
            Assert.Equal(stars, Get<IPlayerModel>().Results[0].StarCount);
        }

        [Fact]
        public void ReplayKeepsOneResultAndPaysOnlyForAFasterThreeStarRun()
        {
            PlayLevel();
            var playerModel = Get<IPlayerModel>();
            // The first run at 70 s is taken before the coin baseline, so only the four retries
            // below count toward the expected gain.
            Succeed(70).OnRetryClick();
            Run(0.5f);
            var coins = playerModel.Coin;
            foreach (var time in new[] { 68, 40, 80, 50 })
            {
                Succeed(time).OnRetryClick();
                Run(0.5f);
            }
            // The four retries at 68, 40, 80 and 50 s must add 650 coins in total.
            Assert.Equal(coins + 100 + 50 + 300 + 100 + 100, playerModel.Coin);
            // Results keeps a single entry for the level, holding the best time of all runs, 40 s.
            Assert.Equal(40, Assert.Single(playerModel.Results).ElapsedTime);
        }

        [Fact]
        public void LastLevelEndsInGameOverAlert()
        {
            Boot();
            // Index 3 is used as the last level here: no next-level button, and a game-over alert
            // after Run(3).
            Get<ILevelModel>().CurrentLevelIndex = 3;
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            Assert.False(Succeed(50).NextLevelButton.activeSelf);
            Run(3);
            Assert.Equal(PanelName.GameOver, Get<IScreenModel>().PanelName);
            Assert.NotNull(GameObject.Find("AlertPanel(Clone)"));
        }

        [Fact]
        public void MainMenuAfterLastLevelReachesGarageAndLogsThatLevel()
        {
            Boot();
            Get<ILevelModel>().CurrentLevelIndex = 3;
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            Succeed(50).OnMainMenuClick();
            Run(1);
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);
            Assert.Contains("LevelQuitMainMenu(level_id=3,", Output.ToString());
        }

        [Fact]
        public void LevelFiveAsksForRating()
        {
            PlayLevel();
            object popup = null;
            Get<IEventDispatcher>().AddListener(PopupEvents.ShowPopupRequest, evt => popup = evt.data);
            Succeed(50);
            // Index is set only after Success has been dispatched, so the rating check reads
            // LastResult during the Run(3) delay, not at dispatch.
            Get<IGameModel>().LastResult.Index = 5;
            Run(3);
            Assert.Equal(Popups.RateUsFirstStep, popup);
        }
    }
}
