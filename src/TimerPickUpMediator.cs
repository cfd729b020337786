using Assets.Scripts.Config;
using Assets.Scripts.Model;
using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of TimerPickUpView: a picked timer is counted in the run's result, adds
/// GameConfig.CollectTimerValue seconds to the remaining time and is hidden.
/// </summary>
public class TimerPickUpMediator : EventMediator<TimerPickUpView>
{
    [Inject]
    public IGameModel gameModel { get; set; }

    public override void OnRegister()
    {
        view.dispatcher.AddListener(TimerPickUpEvents.OnPickUp, OnPickUp);
    }

    private void OnPickUp()
    {
        gameModel.LastResult.CollectedTimer++;
        gameModel.RemainingTime += GameConfig.CollectTimerValue;
        view.gameObject.SetActive(false);
    }
}
