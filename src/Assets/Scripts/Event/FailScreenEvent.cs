namespace Assets.Scripts.Event
{
    /// <summary>
    /// Button events of the fail screen.
    /// </summary>
    public enum FailScreenEvent
    {
        Retry,
        MainMenu,
        Upgrade,
        Settings
    }
}
