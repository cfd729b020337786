using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of BalloonMark; no behaviour in this code.
    /// </summary>
    public class BalloonMarkMediator : EventMediator
    {
    }
}
