namespace Assets.Scripts.Enum
{
    /// <summary>
    /// What a rewarded ad was asked for or granted; None when nothing is.
    /// </summary>
    public enum AdRewardType
    {
        None,
        Coin,
        CheckPoint,
        ExtraTime
    }
}
