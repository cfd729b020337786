/// <summary>
/// Defines timer requests, a cancel, and the RSG timer's start and complete notices.
/// </summary>
public enum TimerEvents
{
    RequestRSGTimer,
    RequestDirectStart,

    RSGTimerComplete,
    RSGTimerStart,
    CancelRSGTimer
}
