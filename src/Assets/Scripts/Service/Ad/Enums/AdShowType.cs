namespace Assets.Scripts.Service.Ad.Enums
{
    /// <summary>
    /// The place in the game that asks for an interstitial.
    /// </summary>
    public enum AdShowType
    {
        Fail
    }
}
