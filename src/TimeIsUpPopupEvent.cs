/// <summary>
/// Lists the time-is-up popup's actions: pay, watch, retry, close and start timer.
/// </summary>
public enum TimeIsUpPopupEvent
{
    Pay,
    Watch,
    Retry,
    Close,
    StartTimer
}
