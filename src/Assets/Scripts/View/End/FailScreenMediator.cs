/*
 * Runs the level-failed screen. On register it wires the view's button events, plays the fail
 * sound, picks an icon for the fail type and sets a localized title. While an ad is open, the
 * button listeners are removed, and they are added again when the ad closes, so buttons do nothing
 * in between. Retry reloads the level, Upgrade opens the garage at the upgrade shop, Main Menu
 * opens the garage, and Settings changes screen. Each of these then destroys the screen's
 * GameObject, which leads to OnRemove detaching every listener. Retry, Main Menu and Settings
 * first request a fail interstitial; Upgrade does not.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service.Ad.Enums;
using Assets.Scripts.Service.Ad.Interfaces;
using Assets.Scripts.View.Menu;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.View.End
{
    public class FailScreenMediator : EventMediator
    {
        [Inject]
        public FailScreenView view { get; set; }

        [Inject]
        public IAdService adService { get; set; }

        [Inject]
        public IGameModel gameModel { get; set; }

        [Inject]
        public IPlayerModel playerModel { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        [Inject]
        public IScreenModel screenModel { get; set; }

        [Inject]
        public ILevelModel levelModel { get; set; }

        public override void OnRegister()
        {
            Activate();

            dispatcher.AddListener(AdEvent.AdOpening, Deactivate);
            dispatcher.AddListener(AdEvent.AdClosed, Activate);

            dispatcher.Dispatch(GameEvent.PlayAudio, AudioClipType.Fail);

            // Fail types other than these three keep whatever sprite the Image already had.
            switch (gameModel.FailType)
            {
                case FailType.Stuck:
                    view.Icon.sprite = Resources.Load<Sprite>("GUI/Sprites/damagedIcon");
                    break;
                case FailType.Fuel:
                    view.Icon.sprite = Resources.Load<Sprite>("GUI/Sprites/emptyTankIcon");
                    break;
                case FailType.Exploded:
                    view.Icon.sprite = Resources.Load<Sprite>("GUI/Sprites/explosionIcon");
                    break;
            }

            // The Image is resized to the loaded sprite's pixel size.
            view.Icon.SetNativeSize();

            // The localization key is "FailType" followed by the enum name, for example
            // FailType.Fuel gives "FailTypeFuel".
            view.TitleLabel.text = SmartLocalization.LanguageManager.Instance.GetTextValue("FailType" + gameModel.FailType);

            AdviceAndAds();
        }

        private void CheckInterstitial()
        {
            adService.ShowInterstitial(AdShowType.Fail);
        }

        private void OnMainMenu(IEvent payload)
        {
            CheckInterstitial();
            // Going to the menu clears both the checkpoint and its used flag. Retry clears only
            // the checkpoint.
            gameModel.LastCheckPoint = null;
            gameModel.CheckPointUsed = false;
            dispatcher.Dispatch(GameEvent.LogQuitMainMenu);
            dispatcher.Dispatch(GameEvent.LoadGarage);
            Object.Destroy(gameObject);
        }

        private void OnUpgrade(IEvent payload)
        {
            // ShopType.Upgrade travels as the event data so the garage opens on the upgrade shop.
            dispatcher.Dispatch(GameEvent.LoadGarage, ShopType.Upgrade);
            Object.Destroy(gameObject);
        }

        private void OnRetry(IEvent payload)
        {
            CheckInterstitial();
            dispatcher.Dispatch(GameEvent.LogLevelRestartCommand);
            gameModel.LastCheckPoint = null;
            dispatcher.Dispatch(GameEvent.LoadLevel);
            Object.Destroy(gameObject);
        }

        private void AdviceAndAds()
        {
            // This adds the same four button listeners that OnRegister's first Activate call
            // already added.
            Activate();
        }

        private void Activate()
        {
            view.dispatcher.AddListener(FailScreenEvent.Retry, OnRetry);
            view.dispatcher.AddListener(FailScreenEvent.Upgrade, OnUpgrade);
            view.dispatcher.AddListener(FailScreenEvent.MainMenu, OnMainMenu);
            view.dispatcher.AddListener(FailScreenEvent.Settings, OnSettings);
        }

        private void OnSettings(IEvent payload)
        {
            CheckInterstitial();
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.SettingsScreen);
            Object.Destroy(gameObject);
        }

        private void Deactivate()
        {
            view.dispatcher.RemoveListener(FailScreenEvent.Retry, OnRetry);
            view.dispatcher.RemoveListener(FailScreenEvent.Upgrade, OnUpgrade);
            view.dispatcher.RemoveListener(FailScreenEvent.MainMenu, OnMainMenu);
            view.dispatcher.RemoveListener(FailScreenEvent.Settings, OnSettings);
        }

        public override void OnRemove()
        {
            Deactivate();

            // These are the no-argument listener forms matching Deactivate and Activate, which
            // take no IEvent.
            dispatcher.RemoveListener(AdEvent.AdOpening, Deactivate);
            dispatcher.RemoveListener(AdEvent.AdClosed, Activate);
        }
    }
}
