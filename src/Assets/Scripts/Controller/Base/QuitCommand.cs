/*
 * Fills the shared screen model with localized quit-confirmation text and opens the confirm panel.
 * The app quits only if the player confirms.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.command.impl;
using UnityEngine;
using SmartLocalization;

namespace Assets.Scripts.Controller.Base
{
    public class QuitCommand : EventCommand
    {
        [Inject] public IScreenModel screenModel { get; set; }

        public override void Execute()
        {
            // Without an injected screen model, nothing is shown and the app keeps running.
            if (screenModel != null)
            {
                screenModel.PanelName = PanelName.QuitAppInfo;
                // Callbacks are cleared before OnConfirm is set, so the quit handler is the one
                // attached.
                screenModel.ClearCallbacks();
                screenModel.OnConfirm = onConfirmCallback;
                screenModel.Icon = "errorIcon";
                screenModel.Title = LanguageManager.Instance.GetTextValue("QuitGame");
                screenModel.Description = LanguageManager.Instance.GetTextValue("Sure");
                screenModel.ButtonLabel = LanguageManager.Instance.GetTextValue("ConfirmButton");
                screenModel.CancelButtonLabel = LanguageManager.Instance.GetTextValue("CancelButton");
                dispatcher.Dispatch(ScreenEvent.OpenPanel, GameElement.ConfirmPanel);
            }
        }


        void onConfirmCallback()
        {
            // Application.Quit has no effect when running inside the Unity editor.
            Application.Quit();
        }
    }
}
