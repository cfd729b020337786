using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a checkpoint of the level; bound to CheckPointViewMediator, no behaviour in this code.
    /// </summary>
    public class CheckPointViewView : EventView
    {
    }
}
