/*
 * Turns the fail screen's button clicks into FailScreenEvent dispatches on the view's dispatcher,
 * for FailScreenMediator to act on. Icon and TitleLabel are filled in by the mediator from the
 * fail type.
 */
using Assets.Scripts.Event;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.View.End
{
    public class FailScreenView : EventView
    {
        public Image Icon;

        public Text TitleLabel;

        public RectTransform Panel;

        public void OnRetryClick()
        {
            dispatcher.Dispatch(FailScreenEvent.Retry);
        }

        /// <summary>
        /// This dispatches MainMenu even though the method is named OnMenuMenuClick.
        /// </summary>
        public void OnMenuMenuClick()
        {
            dispatcher.Dispatch(FailScreenEvent.MainMenu);
        }

        public void OnUpgradeClick()
        {
            dispatcher.Dispatch(FailScreenEvent.Upgrade);
        }

        public void OnSettingsClick()
        {
            dispatcher.Dispatch(FailScreenEvent.Settings);
        }
    }
}
