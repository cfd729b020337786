namespace Assets.Scripts.View.Menu
{
    /// <summary>
    /// Garage shop tab to open.
    /// </summary>
    public enum ShopType
    {
        Car,
        Upgrade
    }
}
