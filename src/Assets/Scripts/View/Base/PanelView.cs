using strange.extensions.mediation.impl;
using UnityEngine.UI;

namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// A confirm, alert or reward panel: texts, an icon and two buttons whose clicks only dispatch
    /// their events, so the mediator decides what happens.
    /// </summary>
    public class PanelView : EventView
    {
        public Text TitleLabel;

        public Text DescriptionLabel;

        public Text ButtonLabel;

        public Text CancelButtonLabel;

        public Image Icon;

        public void OnConfirmClick()
        {
            dispatcher.Dispatch(PanelEvent.Confirm);
        }

        public void OnCancelClick()
        {
            dispatcher.Dispatch(PanelEvent.Cancel);
        }
    }
}
