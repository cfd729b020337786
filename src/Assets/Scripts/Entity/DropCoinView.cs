namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a dropped coin, picked as a coin is; bound to CoinMediator as an EventView.
    /// </summary>
    public class DropCoinView : CoinView
    {
    }
}
