/// <summary>
/// Defines a one-member event enum whose only value is OnFixItemCollected.
/// </summary>
public enum FixItemEvents
{
    OnFixItemCollected
}
