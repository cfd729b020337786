using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of the level's finish point; bound to FinishPointMediator, no behaviour in this code.
    /// </summary>
    public class FinishPoint : EventView
    {
    }
}
