/*
 * Shared screen state: the current screen, a panel's texts and confirm callback, and screen flags.
 * It only holds values and does no work of its own.
 */
using System;
using Assets.Scripts.Enum;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// What the screens show: the current screen, the panel texts and callback, and screen flags.
    /// </summary>
    public class ScreenModel : IScreenModel
    {
        public PanelName PanelName { get; set; }
        public string Icon { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ButtonLabel { get; set; }
        public string CancelButtonLabel { get; set; }
        public Action OnConfirm { get; set; }
        public Canvas Canvas { get; set; }
        public GameElement Current { get; set; }
        public bool LoadLevel { get; set; }
        public bool HUDCounter { get; set; }
        public bool ShowSuccessAd { get; set; }
        public bool RateUsAdviced { get; set; }

        /// <summary>
        /// Only the confirm callback is cleared. The panel texts keep their last values until they
        /// are set again.
        /// </summary>
        public void ClearCallbacks()
        {
            OnConfirm = null;
        }
    }
}
