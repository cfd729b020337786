namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// Sent by a volume control when its level changes.
    /// </summary>
    public enum VolumeControlEvent
    {
        Update
    }
}
