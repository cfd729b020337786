namespace Assets.Scripts.Event
{
    /// <summary>
    /// Outcome of a rewarded ad asked for a checkpoint continue or extra time.
    /// </summary>
    public enum AdResultEvent
    {
        CheckPointWatched,
        CheckPointSkipped,
        ExtraTimeWatched,
        ExtraTimeSkipped
    }
}
