namespace Assets.Scripts.Config
{
    /// <summary>
    /// A level's target time in seconds; the star bounds are percentages above it.
    /// </summary>
    public class LevelItem
    {
        public float startTime;
    }
}
