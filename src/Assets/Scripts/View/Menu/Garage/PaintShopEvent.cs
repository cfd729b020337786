namespace Assets.Scripts.View.Menu.Garage
{
    /// <summary>
    /// Paint shop events; each carries a VehicleColor, except EndPreviewColor.
    /// </summary>
    public enum PaintShopEvent
    {
        ChangeColor,
        PreviewColor,
        EndPreviewColor
    }
}
