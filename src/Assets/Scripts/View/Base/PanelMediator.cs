/*
 * Fills the panel from the screen model when it registers and wires its two button events. The
 * model's texts and icon are read only here, so they must be set before the panel is created.
 */
using Assets.Scripts.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// Shows the screen model's panel texts and icon; confirm runs screenModel.OnConfirm and
    /// closes the panel, cancel only closes it.
    /// </summary>
    public class PanelMediator : EventMediator<PanelView>
    {
        [Inject]
        public IScreenModel screenModel { get; set; }

        public override void OnRegister()
        {
            view.TitleLabel.text = screenModel.Title;
            view.DescriptionLabel.text = screenModel.Description;
            view.ButtonLabel.text = screenModel.ButtonLabel;
            view.CancelButtonLabel.text = screenModel.CancelButtonLabel;
            // Loads the sprite named by Icon from Resources; when none exists the image is left
            // without a sprite.
            view.Icon.sprite = Resources.Load<Sprite>("GUI/Sprites/" + screenModel.Icon);

            view.dispatcher.AddListener(PanelEvent.Confirm, OnConfirm);
            view.dispatcher.AddListener(PanelEvent.Cancel, Close);
        }

        private void OnConfirm()
        {
            if (screenModel.OnConfirm != null)
            {
                screenModel.OnConfirm();
            }
            // Closes whether or not a confirm callback was set, and only after the callback has
            // run.
            Close();
        }

        private void Close()
        {
            // Removes the GameObject this mediator sits on, panel included.
            Destroy(gameObject);
        }

        public override void OnRemove()
        {
            view.dispatcher.RemoveListener(PanelEvent.Confirm, OnConfirm);
            view.dispatcher.RemoveListener(PanelEvent.Cancel, Close);
        }
    }
}
