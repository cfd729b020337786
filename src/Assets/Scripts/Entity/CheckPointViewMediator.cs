using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of CheckPointViewView; no behaviour in this code.
    /// </summary>
    public class CheckPointViewMediator : EventMediator
    {
    }
}
