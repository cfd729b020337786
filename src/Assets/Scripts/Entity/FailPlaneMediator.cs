using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of FailPlane; no behaviour in this code.
    /// </summary>
    public class FailPlaneMediator : EventMediator
    {
    }
}
