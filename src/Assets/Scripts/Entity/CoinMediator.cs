using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of CoinView and DropCoinView: a picked coin plays its effect, is counted by the
    /// HUD's coin counter and is hidden, so it is picked once.
    /// </summary>
    public class CoinMediator : EventMediator<EventView>
    {
        public override void OnRegister()
        {
            view.dispatcher.AddListener(CoinViewEvent.Picked, OnPicked);
        }

        private void OnPicked()
        {
            dispatcher.Dispatch(CollectibleVfxEvents.CoinCollected);
            view.gameObject.SetActive(false);
        }
    }
}
