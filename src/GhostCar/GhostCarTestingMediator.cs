using strange.extensions.mediation.impl;

namespace GhostCar
{
    /// <summary>
    /// Mediator of GhostCarView; no behaviour in this code.
    /// </summary>
    public class GhostCarTestingMediator : EventMediator
    {
    }
}
