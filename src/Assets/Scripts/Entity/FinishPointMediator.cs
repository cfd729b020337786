using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of FinishPoint; no behaviour in this code.
    /// </summary>
    public class FinishPointMediator : EventMediator
    {
    }
}
