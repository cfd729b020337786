namespace Assets.Scripts.Enum
{
    /// <summary>
    /// Which message a confirm or alert panel shows.
    /// </summary>
    public enum PanelName
    {
        QuitAppInfo,
        GameOver
    }
}
