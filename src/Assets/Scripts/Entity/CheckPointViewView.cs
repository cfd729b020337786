namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a checkpoint of the level; bound to CheckPointViewMediator.
    /// </summary>
    public class CheckPointViewView : PlayerTriggerView
    {
    }
}
