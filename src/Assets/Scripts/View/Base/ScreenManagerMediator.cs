using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// Gives the screen model the canvas. A screen change replaces the shown screen with the
    /// prefab GUI/Screens/&lt;element&gt; when there is one; a panel opens over the shown screen.
    /// </summary>
    public class ScreenManagerMediator : EventMediator<ScreenManagerView>
    {
        [Inject]
        public IScreenModel screenModel { get; set; }

        private GameObject screen;

        public override void OnRegister()
        {
            screenModel.Canvas = view.GetComponent<Canvas>();

            dispatcher.AddListener(ScreenEvent.ChangeScreen, OnChangeScreen);
            dispatcher.AddListener(ScreenEvent.OpenPanel, OnOpenPanel);
        }

        private void OnChangeScreen(IEvent payload)
        {
            var element = (GameElement)payload.data;
            if (screen != null)
            {
                Destroy(screen);
            }
            screen = Open(element);
            screenModel.Current = element;
        }

        private void OnOpenPanel(IEvent payload)
        {
            Open((GameElement)payload.data);
        }

        /// <summary>
        /// Returns null when no prefab exists for the element.
        /// </summary>
        private GameObject Open(GameElement element)
        {
            var prefab = Resources.Load<GameObject>("GUI/Screens/" + element);
            if (prefab == null)
            {
                return null;
            }
            return Instantiate(prefab, view.transform);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(ScreenEvent.ChangeScreen, OnChangeScreen);
            dispatcher.RemoveListener(ScreenEvent.OpenPanel, OnOpenPanel);
        }
    }
}
