namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a coin of the level; bound to CoinMediator as an EventView.
    /// </summary>
    public class CoinView : PlayerTriggerView
    {
        protected override object EnterEvent
        {
            get { return CoinViewEvent.Picked; }
        }
    }
}
