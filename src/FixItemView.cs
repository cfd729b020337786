using Assets.Scripts.Entity;

/// <summary>
/// View of a fix item of the level; bound to FixItemMediator.
/// </summary>
public class FixItemView : PlayerTriggerView
{
    protected override object EnterEvent
    {
        get { return FixItemEvents.OnFixItemCollected; }
    }
}
