using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a plane under the level that the car fails on; bound to FailPlaneMediator, no behaviour in this code.
    /// </summary>
    public class FailPlane : EventView
    {
    }
}
