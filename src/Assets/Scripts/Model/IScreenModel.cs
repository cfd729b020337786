using System;
using Assets.Scripts.Enum;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// What the screens show: the current screen, the panel texts and callback, and screen flags.
    /// </summary>
    public interface IScreenModel
    {
        PanelName PanelName { get; set; }
        string Icon { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        string ButtonLabel { get; set; }
        string CancelButtonLabel { get; set; }
        Action OnConfirm { get; set; }
        Canvas Canvas { get; set; }
        GameElement Current { get; set; }
        bool LoadLevel { get; set; }
        bool HUDCounter { get; set; }
        bool ShowSuccessAd { get; set; }
        bool RateUsAdviced { get; set; }

        void ClearCallbacks();
    }
}
