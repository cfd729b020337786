/*
 * Runs the level-complete screen. On register it wires the view's button and animation events and
 * then calls Init. Init plays the victory sound, fills the time, stars, coins and title from the
 * last result, disables the buttons and advances the current level index before starting the
 * view's animation. When the view reports the animation is complete, Complete waits one second and
 * picks one of three outcomes. It shows the game-over alert after the final level, or the rate-us
 * popup on qualifying levels, or otherwise enables the buttons after 0.3 s. Every button handler
 * is ignored while _interactive is false. Retry undoes the index advance before reloading the
 * level.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service.Ad.Enums;
using Assets.Scripts.Service.Share;
using Assets.Scripts.View.Menu;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using STVisual.Animation;
using UnityEngine;

namespace Assets.Scripts.View.End
{
    public class SuccessScreenMediator : EventMediator
    {
        [Inject]
        public SuccessScreenView view { get; set; }

        [Inject]
        public IGameModel gameModel { get; set; }

        [Inject]
        public IPlayerModel playerModel { get; set; }

        [Inject]
        public ILevelModel levelModel { get; set; }

        [Inject]
        public IScreenModel screenModel { get; set; }

        [Inject]
        public IShareService shareService { get; set; }

        [Inject]
        public ISceneModel sceneModel { get; set; }

        /// <summary>
        /// This makes the Warning clip play on the first Activate only, even though Activate can
        /// run more than once.
        /// </summary>
        private bool audioPlayed;

        /// <summary>
        /// Every button handler checks this first; Activate sets it to true.
        /// </summary>
        private bool _interactive = true;

        public override void OnRegister()
        {
            view.dispatcher.AddListener(SuccessScreenEvent.Retry, OnRetry);
            view.dispatcher.AddListener(SuccessScreenEvent.Completed, OnAnimCompleted);
            view.dispatcher.AddListener(SuccessScreenEvent.MainMenu, OnMainMenu);
            view.dispatcher.AddListener(SuccessScreenEvent.PlaySoundFail, OnPlaySoundFail);
            view.dispatcher.AddListener(SuccessScreenEvent.PlaySoundSuccess, OnPlaySoundSuccess);
            view.dispatcher.AddListener(SuccessScreenEvent.Share, OnShare);

            dispatcher.AddListener(ScreenEvent.RateUsClosed, OnRateUsClosed);

            Init();
        }

        private void Init()
        {
            dispatcher.Dispatch(GameEvent.PlayAudio, AudioClipType.Victory);

            var elapsed = System.TimeSpan.FromSeconds(gameModel.LastResult.ElapsedTime);
            // TimeSpan's Minutes field only covers 0 to 59. For example, 83.5 s shows "01:23.500",
            // while 3725 s shows "02:05.000" because the hour is dropped.
            view.Time = string.Format("{0:D2}:{1:D2}.{2:D3}", elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds);
            view.StarCount = gameModel.LastResult.StarCount;
            view.CollectedCoin = gameModel.LastResult.CollectedCoin;
            view.BonusCoin = gameModel.LastResult.BonusCoin;
            view.TotalCoin = gameModel.LastResult.GetTotalCoin();
            view.Title = SmartLocalization.LanguageManager.Instance.GetTextValue("Level") + " " + gameModel.LastResult.Index;

            // The label gets the suffix "/N", where N is the current level's collectable coin
            // count.
            view.CollectedCoinLabel.PostText = "/" + levelModel.CurrentLevel.CollectableCoinCount;
            // The end colour is always NoBonusColor, but ChangeColor is switched on only when no
            // bonus coin was earned.
            view.BonusCoinLabel.EndColor = view.NoBonusColor;

            if (gameModel.LastResult.BonusCoin == 0)
            {
                view.BonusCoinLabel.ChangeColor = true;
            }

            // The buttons stay disabled until Activate runs after the animation and its follow-up.
            view.DisableButtons();

            // When the index equals the list count, there is no next level, so the next button is
            // hidden.
            if (levelModel.CurrentLevelIndex == levelModel.LevelList.Count)
            {
                view.NextLevelButton.SetActive(false);
            }

            // The index advances here, before any button can act. OnRetry steps it back, and
            // Complete tests for Count + 1. For example, with 10 levels an index of 10 hides the
            // next button and becomes 11, and then Complete takes the game-over branch.
            levelModel.CurrentLevelIndex++;

            view.StartAnimation();
        }

        void OnAnimCompleted(IEvent payload)
        {
            if (!_interactive)
                return;

            // Complete runs as a coroutine on this MonoBehaviour, so its one-second wait does not
            // block the frame.
            StartCoroutine(Complete());
        }

        void OnPlaySoundSuccess(IEvent payload)
        {
        }

        void OnPlaySoundFail(IEvent payload)
        {
            if (!_interactive)
                return;

            // The invalid-click sound plays only when the result has zero bonus coins.
            if (gameModel.LastResult.BonusCoin == 0)
            {
                dispatcher.Dispatch(GameEvent.PlayAudio, AudioClipType.InvalidClick);
            }
        }

        void OnMainMenu(IEvent payload)
        {
            if (!_interactive)
                return;

            dispatcher.Dispatch(GameEvent.LogQuitMainMenu);
            dispatcher.Dispatch(GameEvent.LoadGarage);
            Destroy(gameObject);
        }

        void OnRetry(IEvent payload)
        {
            if (!_interactive)
                return;

            dispatcher.Dispatch(GameEvent.LogLevelRestartCommand);
            // This undoes Init's increment so that LoadLevel replays the level just finished.
            levelModel.CurrentLevelIndex--;
            dispatcher.Dispatch(GameEvent.LoadLevel);
            Destroy(gameObject);
        }

        void OnShare(IEvent payload)
        {
            if (!_interactive)
                return;

            var subject = "I get " + gameModel.LastResult.GetTotalCoin() + " coins on level " + gameModel.LastResult.Index + ". Come and beat me! ";
            var text = "https://play.google.com/store/apps/details?id=com.example.game";
            // The combined message goes first and the link is also passed on its own; the other
            // two arguments are empty strings.
            shareService.Share(subject + text, string.Empty, text, string.Empty);
        }
      
        void OnRateUsClosed(IEvent payload)
        {
            // This shows the screen again after the rate-us flow hid it in Complete.
            gameObject.SetActive(true);
        }

        void Activate()
        {
            // Unused assets are released and a garbage collection is forced before the buttons are
            // enabled.
            Resources.UnloadUnusedAssets();
            System.GC.Collect();

            if (!audioPlayed)
            {
                dispatcher.Dispatch(GameEvent.PlayAudio, AudioClipType.Warning);
                audioPlayed = true;
            }
            _interactive = true;
            view.EnableButtons();
        }

        void Deactivate()
        {
            _interactive = false;
        }

        IEnumerator Complete()
        {
            yield return new WaitForSeconds(1f);

            // After the final level, the alert content goes into screenModel, old callbacks are
            // cleared and the buttons are enabled before the alert panel opens.
            if (levelModel.CurrentLevelIndex == levelModel.LevelList.Count + 1)
            {
                screenModel.PanelName = PanelName.GameOver;
                screenModel.Icon = "likeIcon";
                screenModel.Title = SmartLocalization.LanguageManager.Instance.GetTextValue("Congrats");
                screenModel.Description = SmartLocalization.LanguageManager.Instance.GetTextValue("GameOver");
                screenModel.ButtonLabel = SmartLocalization.LanguageManager.Instance.GetTextValue("ConfirmButton");

                screenModel.ClearCallbacks();

                Activate();

                dispatcher.Dispatch(ScreenEvent.OpenPanel, GameElement.AlertPanel);
                yield break;
            }
            else if (!playerModel.NeverShowRate && playerModel.Settings.ShowRateUs && (gameModel.LastResult.Index == 5 || gameModel.LastResult.Index % GameConfig.ShowRateUsPanelAfterEveryLevel == 0))
            {
                // The first time rate-us is due, the popup is requested and this screen is hidden
                // until RateUsClosed. Later qualifying levels just enable the buttons straight
                // away.
                if (!screenModel.RateUsAdviced)
                {
                    dispatcher.Dispatch(PopupEvents.ShowPopupRequest, Popups.RateUsFirstStep);
                    Activate();
                    gameObject.SetActive(false);
                    yield break;
                }

                Activate();
                yield break;
            }

            // In the ordinary case the buttons come on after a further 0.3 s, making 1.3 s from
            // animation completion.
            StartCoroutine(AutoActivator());
        }

        IEnumerator AutoActivator()
        {
            yield return new WaitForSeconds(0.3f);
            Activate();
        }

        public override void OnRemove()
        {
            view.Dispose();
            StopCoroutine(Complete());

            // These remove the same six view listeners and the RateUsClosed listener that
            // OnRegister added.
            view.dispatcher.RemoveListener(SuccessScreenEvent.Retry, OnRetry);
            view.dispatcher.RemoveListener(SuccessScreenEvent.Completed, OnAnimCompleted);
            view.dispatcher.RemoveListener(SuccessScreenEvent.MainMenu, OnMainMenu);
            view.dispatcher.RemoveListener(SuccessScreenEvent.PlaySoundFail, OnPlaySoundFail);
            view.dispatcher.RemoveListener(SuccessScreenEvent.PlaySoundSuccess, OnPlaySoundSuccess);
            view.dispatcher.RemoveListener(SuccessScreenEvent.Share, OnShare);

            dispatcher.RemoveListener(ScreenEvent.RateUsClosed, OnRateUsClosed);
        }
    }
}
