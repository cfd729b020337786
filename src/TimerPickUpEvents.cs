/// <summary>
/// Defines a one-member event enum whose only value is OnPickUp.
/// </summary>
public enum TimerPickUpEvents
{
    OnPickUp
}
