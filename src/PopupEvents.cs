/// <summary>
/// Defines popup events: requests to show or close, and notices of closed or opened.
/// </summary>
public enum PopupEvents {
	ShowPopupRequest,
	ClosePopupRequest,
	PopupClosed,
	PopupOpened
}
