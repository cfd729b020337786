using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of FragileObject; no behaviour in this code.
    /// </summary>
    public class FragileObjectMediator : EventMediator
    {
    }
}
