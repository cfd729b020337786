/*
 * Checks the ad flow on a booted game. A rewarded view pays coins, logs analytics and saves only
 * when it finished. Closing an ad raises the result event of the requested type, then hides the
 * loader. The fail screen asks for interstitials and holds its buttons while an ad is open.
 * Interstitials are limited both by request count and by time since the last one. Each ad outcome
 * is set through Advertisement.NextResult before the ad is asked for, and events are caught by
 * listeners that Record adds.
 */
using System.Collections.Generic;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service.Ad.Enums;
using Assets.Scripts.Service.Ad.Interfaces;
using Assets.Scripts.View.Base;
using Assets.Scripts.View.End;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
    public class AdTests : GameTest
    {
        [Theory]
        [InlineData(ShowResult.Finished, true)]
        [InlineData(ShowResult.Skipped, false)]
        public void RewardedAdPaysOnlyAFinishedView(ShowResult result, bool paid)
        {
            Boot();
            var coins = Get<IPlayerModel>().Coin;
            // The outcome is set before the request, and the asserts follow with no Run, so the
            // payout must happen within the dispatch itself.
            Advertisement.NextResult = result;
            Dispatch(GameEvent.ShowRewardedAd, RewardType.Coin);
            Assert.Equal(coins + (paid ? GameConfig.garageWatchAdCoinPrize : 0), Get<IPlayerModel>().Coin);
            Assert.Equal(paid, Output.ToString().Contains("[Analytics] MainMenuRewardedVideoClicked("));
            // Paying also writes the save, so the key named by Application.identifier exists only
            // after a finished view.
            Assert.Equal(paid, PlayerPrefs.HasKey(Application.identifier));
        }

        [Theory]
        [InlineData(AdRewardType.Coin, ShowResult.Finished, null)]
        [InlineData(AdRewardType.Coin, ShowResult.Skipped, null)]
        [InlineData(AdRewardType.CheckPoint, ShowResult.Finished, AdResultEvent.CheckPointWatched)]
        [InlineData(AdRewardType.CheckPoint, ShowResult.Skipped, AdResultEvent.CheckPointSkipped)]
        [InlineData(AdRewardType.ExtraTime, ShowResult.Finished, AdResultEvent.ExtraTimeWatched)]
        [InlineData(AdRewardType.ExtraTime, ShowResult.Skipped, AdResultEvent.ExtraTimeSkipped)]
        public void AdClosedActsOnTheRequestedType(AdRewardType request, ShowResult result, AdResultEvent? expected)
        {
            Boot();
            // Listeners go on before the ad is shown, so the whole order of events can be compared
            // as one list.
            var events = Record(AdResultEvent.CheckPointWatched, AdResultEvent.CheckPointSkipped, AdResultEvent.ExtraTimeWatched,
                AdResultEvent.ExtraTimeSkipped, ScreenEvent.HideLoader, GameEvent.LoadLevel);
            var coins = Get<IPlayerModel>().Coin;
            // With LoadLevel set on the screen model, confirming the reward panel is expected to
            // raise GameEvent.LoadLevel.
            Get<IScreenModel>().LoadLevel = true;
            Advertisement.NextResult = result;
            Get<IAdService>().ShowRewarded(request);

            // Only a finished coin request pays. For example, Coin with Skipped leaves the coins
            // unchanged and shows no panel, so the expected label is null.
            var paid = request == AdRewardType.Coin && result == ShowResult.Finished;
            Assert.Equal(coins + (paid ? GameConfig.garageWatchAdCoinPrize : 0), Get<IPlayerModel>().Coin);
            var panel = Object.FindObjectOfType<PanelView>();
            Assert.Equal(paid ? GameConfig.garageWatchAdCoinPrize.ToString() : null, panel == null ? null : panel.DescriptionLabel.text);
            if (paid)
            {
                // Confirming the panel is what produces the LoadLevel event expected at the end of
                // the list.
                panel.OnConfirmClick();
            }
            var expectedEvents = new List<object>();
            if (expected != null)
            {
                expectedEvents.Add(expected.Value);
            }
            expectedEvents.Add(ScreenEvent.HideLoader);
            if (paid)
            {
                expectedEvents.Add(GameEvent.LoadLevel);
            }
            // The expected order is the result event if there is one, then HideLoader, then
            // LoadLevel when paid. For Coin with Finished that is just HideLoader followed by
            // LoadLevel.
            Assert.Equal(expectedEvents, events);
            // Whatever the outcome, the service's request type must be back to None.
            Assert.Equal(AdRewardType.None, Get<IAdService>().RequestType);
        }

        [Fact]
        public void FailScreenExitsAskForInterstitialAndButtonsWaitWhileAdIsOpen()
        {
            Boot();
            var ads = Record(AdEvent.AdOpening);
            // Five exits from the fail screen through settings, each followed by one frame, must
            // open exactly one ad.
            for (int exit = 0; exit < 5; exit++)
            {
                OpenFailScreen().OnSettingsClick();
                Run(Frame);
            }
            Assert.Single(ads);

            // While AdOpening has been raised without an AdClosed, retry leaves the fail screen in
            // place. After AdClosed the same click moves on to the loading screen.
            var screen = OpenFailScreen();
            Dispatch(AdEvent.AdOpening);
            screen.OnRetryClick();
            Assert.Equal(GameElement.FailScreen, Get<IScreenModel>().Current);
            Dispatch(AdEvent.AdClosed);
            screen.OnRetryClick();
            Assert.Equal(GameElement.LoadingScreen, Get<IScreenModel>().Current);
        }

        [Fact]
        public void InterstitialComesEveryCountRequestsAndNotWithinDurationOfLastAd()
        {
            Boot();
            var adService = Get<IAdService>();
            // 2 × InterstitialCount requests in one instant reach the count twice, yet only one ad
            // opens, because the second falls within the one-second InterstitialDuration. After
            // Run(1.5f), a single further request opens the second ad.
            adService.InterstitialDuration = 1;
            var ads = Record(AdEvent.AdOpening);
            for (int request = 0; request < 2 * adService.InterstitialCount; request++)
            {
                adService.ShowInterstitial(AdShowType.Fail);
            }
            Assert.Single(ads);
            Run(1.5f);
            adService.ShowInterstitial(AdShowType.Fail);
            Assert.Equal(2, ads.Count);
        }

        /// <summary>
        /// Changes the screen by event and returns the fail screen view that the change created.
        /// </summary>
        private static FailScreenView OpenFailScreen()
        {
            Dispatch(ScreenEvent.ChangeScreen, GameElement.FailScreen);
            return Object.FindObjectOfType<FailScreenView>();
        }

        /// <summary>
        /// Each listener stores the event's type rather than its payload, so the list holds event
        /// keys in dispatch order. The returned list stays live and keeps filling as later events
        /// fire.
        /// </summary>
        private static List<object> Record(params object[] eventTypes)
        {
            var events = new List<object>();
            foreach (var eventType in eventTypes)
            {
                Get<IEventDispatcher>().AddListener(eventType, (IEvent payload) => events.Add(payload.type));
            }
            return events;
        }
    }
}
