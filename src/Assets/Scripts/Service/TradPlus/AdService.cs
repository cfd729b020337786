/*
 * Wraps Unity Ads and dispatches AdOpening before and AdClosed after every ad. Interstitials are
 * gated by a request counter and by a cooldown measured from the last ad's result. Rewarded videos
 * record the requested type at once and the granted type only on a finished view. FlushCallbacks
 * clears both types so a reader handles each reward once.
 */
using System;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Service.Ad.Enums;
using Assets.Scripts.Service.Ad.Interfaces;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Assets.Scripts.Service.TradPlus
{
    /// <summary>
    /// Unity Ads: an interstitial once every InterstitialCount requests and not within
    /// InterstitialDuration seconds of the last ad, and rewarded videos that grant their type only
    /// when watched to the end.
    /// </summary>
    public class AdService : IAdService
    {
        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        public string InterstitialZoneId { get; set; }
        public int InterstitialCount { get; set; }
        public int InterstitialDuration { get; set; }
        public int RewardedDuration { get; set; }
        public string RewardedZoneId { get; set; }
        public AdRewardType RequestType { get; private set; }
        public AdRewardType RewardType { get; private set; }

        private int interstitialRequests;
        /// <summary>
        /// float.MinValue makes the first interstitial pass the cooldown check.
        /// </summary>
        private float lastAdTime = float.MinValue;

        public void Init()
        {
            Advertisement.Initialize(Application.identifier);
        }

        public void ShowInterstitial(AdShowType type)
        {
            interstitialRequests++;
            // With InterstitialCount 3, requests one and two return here and the third shows.
            // While the cooldown blocks, the counter keeps climbing, so the first request after
            // the cooldown shows.
            if (interstitialRequests < InterstitialCount || Time.realtimeSinceStartup - lastAdTime < InterstitialDuration)
            {
                return;
            }
            interstitialRequests = 0;
            Show(InterstitialZoneId, result => { });
        }

        public void ShowRewarded(AdRewardType type)
        {
            RequestType = type;
            Show(RewardedZoneId, result =>
            {
                if (result == ShowResult.Finished)
                {
                    // Skipped or failed views leave RewardType as it was.
                    RewardType = type;
                }
            });
        }

        public void FlushCallbacks()
        {
            RequestType = AdRewardType.None;
            RewardType = AdRewardType.None;
        }

        private void Show(string zoneId, Action<ShowResult> onResult)
        {
            dispatcher.Dispatch(AdEvent.AdOpening);
            var options = new ShowOptions();
            options.resultCallback = result =>
            {
                // Any result, finished or not, restarts the cooldown.
                lastAdTime = Time.realtimeSinceStartup;
                // onResult runs before AdClosed is dispatched, so AdClosed listeners already see
                // RewardType set.
                onResult(result);
                dispatcher.Dispatch(AdEvent.AdClosed);
            };
            Advertisement.Show(zoneId, options);
        }
    }
}
