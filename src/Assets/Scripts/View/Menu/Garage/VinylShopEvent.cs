namespace Assets.Scripts.View.Menu.Garage
{
    /// <summary>
    /// Vinyl shop events: preview a vinyl, end the preview, select a part category.
    /// </summary>
    public enum VinylShopEvent
    {
        PreviewVinyl,
        EndPreviewVinyl,
        OnCategorySelect
    }
}
