/// <summary>
/// Defines two navigation event identifiers: a button click and a request coming from the camera.
/// </summary>
public enum NavigationButtonEvents
{
	OnNavigationButtonClicked,
	OnNavigationRequestedFromCamera
}
