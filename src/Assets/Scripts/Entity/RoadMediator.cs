using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of Road; no behaviour in this code.
    /// </summary>
    public class RoadMediator : EventMediator
    {
    }
}
