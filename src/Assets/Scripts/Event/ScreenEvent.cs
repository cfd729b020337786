namespace Assets.Scripts.Event
{
    /// <summary>
    /// Requests to the screen manager and notices from its panels.
    /// </summary>
    public enum ScreenEvent
    {
        ChangeScreen,
        OpenPanel,
        HideLoader,
        RateUsClosed
    }
}
