/// <summary>
/// Defines event identifiers for showing the save or load popup and closing one.
/// </summary>
public enum EditorPopupEvents
{
    ShowSavePopup,
    ShowLoadPopup,
    PopupClose
}
