namespace Assets.Scripts.Event
{
    /// <summary>
    /// Button and animation events of the success screen.
    /// </summary>
    public enum SuccessScreenEvent
    {
        Retry,
        Completed,
        MainMenu,
        PlaySoundFail,
        PlaySoundSuccess,
        Share
    }
}
