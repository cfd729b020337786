using Assets.Scripts.Enum;
using Assets.Scripts.Service.Ad.Enums;

namespace Assets.Scripts.Service.Ad.Interfaces
{
    /// <summary>
    /// Interstitial and rewarded video ads; the zone ids and counts are set before Init.
    /// </summary>
    public interface IAdService
    {
        string InterstitialZoneId { get; set; }
        int InterstitialCount { get; set; }
        int InterstitialDuration { get; set; }
        int RewardedDuration { get; set; }
        string RewardedZoneId { get; set; }
        AdRewardType RequestType { get; }
        AdRewardType RewardType { get; }

        void Init();
        void ShowInterstitial(AdShowType type);
        void ShowRewarded(AdRewardType type);
        void FlushCallbacks();
    }
}
