using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a road piece of the level; bound to RoadMediator, no behaviour in this code.
    /// </summary>
    public class Road : EventView
    {
    }
}
