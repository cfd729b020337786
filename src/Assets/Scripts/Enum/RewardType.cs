namespace Assets.Scripts.Enum
{
    /// <summary>
    /// Reward a rewarded video is shown for.
    /// </summary>
    public enum RewardType
    {
        None,
        Coin
    }
}
