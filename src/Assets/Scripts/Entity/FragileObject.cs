using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a fragile object of the level; bound to FragileObjectMediator, no behaviour in this code.
    /// </summary>
    public class FragileObject : EventView
    {
    }
}
