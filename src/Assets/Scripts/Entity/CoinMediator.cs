using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of CoinView and DropCoinView; no behaviour in this code.
    /// </summary>
    public class CoinMediator : EventMediator
    {
    }
}
