using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of FixItemView: a collected fix item plays its effect and is hidden.
/// </summary>
public class FixItemMediator : EventMediator<FixItemView>
{
    public override void OnRegister()
    {
        view.dispatcher.AddListener(FixItemEvents.OnFixItemCollected, OnFixItemCollected);
    }

    private void OnFixItemCollected()
    {
        dispatcher.Dispatch(CollectibleVfxEvents.FixItemCollected);
        view.gameObject.SetActive(false);
    }
}
