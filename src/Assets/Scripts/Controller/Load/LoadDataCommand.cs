/*
 * Shows the loading screen, loads the vehicle data, checks the network connection, sets the ad
 * service's zones, counts and durations before calling its Init, stores the bundle version and
 * then loads the level and reward data.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Reward;
using Assets.Scripts.Service.Ad.Interfaces;
using Assets.Scripts.Service.NetConnection;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Load
{
    public class LoadDataCommand : EventCommand
    {

        [Inject]
        public IGameModel gameModel { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        [Inject]
        public IAdService adService { get; set; }

        [Inject]
        public ILevelModel levelModel { get; set; }

        [Inject]
        public IRewardModel rewardModel { get; set; }

        [Inject]
        public INetConnectionService netConnectionService { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.LoadingScreen);
            vehicleModel.LoadData("CarData");
            netConnectionService.Check();
            adService.InterstitialZoneId ="YOUR_INTERSTITIAL_AD_UNIT_ID";
            adService.InterstitialCount = 5;
            adService.InterstitialDuration = Config.GameConfig.InterstitialAdDuration;
            adService.RewardedDuration= Config.GameConfig.RewardedAdDuration;
            adService.RewardedZoneId = "rewardedVideoZone";
            adService.Init();

            // The second dot-separated part of the app version becomes the bundle version:
            // "1.23.4" gives 23; a version with no dot throws IndexOutOfRangeException and a
            // non-numeric part throws FormatException.
            Config.GameConfig.BundleVersion = int.Parse(Application.version.Split('.')[1]);

            levelModel.LoadData();
            rewardModel.LoadData();
        }
    }
}
