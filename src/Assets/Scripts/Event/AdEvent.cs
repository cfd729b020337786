namespace Assets.Scripts.Event
{
    /// <summary>
    /// Sent around every ad: when it opens and when it closes.
    /// </summary>
    public enum AdEvent
    {
        AdOpening,
        AdClosed
    }
}
