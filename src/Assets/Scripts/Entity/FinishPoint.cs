namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of the level's finish point; bound to FinishPointMediator.
    /// </summary>
    public class FinishPoint : PlayerTriggerView
    {
    }
}
