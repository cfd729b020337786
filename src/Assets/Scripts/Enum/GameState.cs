namespace Assets.Scripts.Enum
{
    /// <summary>
    /// State of the current run.
    /// </summary>
    public enum GameState
    {
        NotStarted,
        Ready,
        Playing,
        Pause,
        Completed
    }
}
