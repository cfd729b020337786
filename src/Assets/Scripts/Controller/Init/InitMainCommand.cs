/*
 * Restores the saved player state from the back end into the injected player model field by field,
 * using an empty Inventory and RewardUserData when the save has none, and records a reward
 * session. It then applies the saved language and quality, picks the level to open, selects the
 * saved vehicle and camera settings, and dispatches the reverse-camera setup, Inited, loading of
 * all cars and then the garage.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Reward;
using Assets.Scripts.Service.BackEnd;
using Assets.Scripts.Service.TradPlus;
using SmartLocalization;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Init
{
    public class InitMainCommand : EventCommand
    {
        [Inject]
        public ISceneModel sceneModel { get; set; }
        [Inject]
        public IPlayerModel playerModel { get; set; }
        [Inject]
        public IRewardModel rewardModel { get; set; }
        [Inject]
        public ILevelModel levelModel { get; set; }
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public IBackEndService backEndService { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(GameEvent.CheckCamera);

            var savedPlayerModel = backEndService.GetData<PlayerModel>();

            playerModel.LastLevelIndex = savedPlayerModel.LastLevelIndex;
            playerModel.NextLevelIndex = savedPlayerModel.NextLevelIndex;
            playerModel.Coin = savedPlayerModel.Coin;
            playerModel.LastPlayedLevel = savedPlayerModel.LastPlayedLevel;
            playerModel.Results = savedPlayerModel.Results;
            playerModel.Settings = savedPlayerModel.Settings;
            playerModel.VehicleMap = savedPlayerModel.VehicleMap;
            playerModel.SelectedCarId = savedPlayerModel.SelectedCarId;
            playerModel.Inventory = savedPlayerModel.Inventory ?? new Inventory();
            playerModel.NeverShowRate = savedPlayerModel.NeverShowRate;
            rewardModel.UserData = savedPlayerModel.RewardData ?? new RewardUserData();
            playerModel.RewardData = rewardModel.UserData;
            rewardModel.RecordSession();

            dispatcher.Dispatch(QualityEvents.DetermineQuality);

            var cultures = LanguageManager.Instance.GetSupportedLanguages();
            // The first supported language whose code matches the saved one is applied; with no
            // match the current language stays.
            foreach(var item in cultures)
            {
                if(item.languageCode == playerModel.Settings.Language)
                {
                    LanguageManager.Instance.ChangeLanguage(item);
                    break;
                }
            }

            // The saved quality value is used as the quality level index; true applies the
            // expensive changes as well.
            QualitySettings.SetQualityLevel((int)playerModel.Settings.Quality,true);

            // A NextLevelIndex of 0 falls back to the furthest level: Next 0 with Last 4 opens
            // level 4, while Next 6 opens level 6.
            if (playerModel.NextLevelIndex == 0)
            {
                levelModel.CurrentLevelIndex = playerModel.LastLevelIndex;
            }
            else
            {
                levelModel.CurrentLevelIndex = playerModel.NextLevelIndex;
            }

            vehicleModel.SetById(playerModel.SelectedCarId);
            vehicleModel.CameraMode = playerModel.Settings.CameraMode;
            vehicleModel.IsReverseCameraOn = playerModel.Settings.IsReverseCameraOn;

            // Dispatched after the settings are copied, since SetReverseCameraCommand reads
            // playerModel.Settings and then saves the game.
            dispatcher.Dispatch(GameEvent.SetReverseCamera);

            dispatcher.Dispatch(GameEvent.Inited);
            
            dispatcher.Dispatch(GameEvent.LoadAllCars);
            dispatcher.Dispatch(GameEvent.LoadGarage);
        }
    }
}
