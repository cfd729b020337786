namespace Assets.Scripts.Model
{
    /// <summary>
    /// The environment scenes a level can be played in.
    /// </summary>
    public enum Environment
    {
        Desert,
        Mountain
    }
}
