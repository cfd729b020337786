using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a coin of the level; bound to CoinMediator as an EventView, no behaviour in this code.
    /// </summary>
    public class CoinView : EventView
    {
    }
}
