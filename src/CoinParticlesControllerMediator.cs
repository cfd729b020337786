/*
 * Routes CoinCollected events to the view's handler and, once at registration, dispatches
 * GameEvent.CoinChanged to the context.
 */
using strange.extensions.mediation.impl;
using Assets.Scripts.Event;

public class CoinParticlesControllerMediator : EventMediator<CoinParticlesControllerView>
{
    public override void OnRegister()
    {
        dispatcher.AddListener(CollectibleVfxEvents.CoinCollected, view.OnCoinCollected);
        DispatchToContext(GameEvent.CoinChanged);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(CollectibleVfxEvents.CoinCollected, view.OnCoinCollected);
    }
}
