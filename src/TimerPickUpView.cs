using Assets.Scripts.Entity;

/// <summary>
/// View of a timer pick-up of the level; bound to TimerPickUpMediator.
/// </summary>
public class TimerPickUpView : PlayerTriggerView
{
    protected override object EnterEvent
    {
        get { return TimerPickUpEvents.OnPickUp; }
    }
}
