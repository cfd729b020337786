namespace Assets.Scripts.Enum
{
    /// <summary>
    /// Slots for additively loaded scenes; each holds one scene at a time.
    /// </summary>
    public enum SceneLayer
    {
        Middle,
        Background
    }
}
