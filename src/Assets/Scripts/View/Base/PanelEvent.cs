namespace Assets.Scripts.View.Base
{
    /// <summary>
    /// The buttons of a panel.
    /// </summary>
    public enum PanelEvent
    {
        Confirm,
        Cancel
    }
}
