/// <summary>
/// Defines two event identifiers, Close and Update, for the controller selection screen.
/// </summary>
public enum SelectControllerScreenEvent
{
    Close,
    Update
}
