namespace Assets.Scripts.View.Menu.Garage
{
    /// <summary>
    /// Car parts that can carry a vinyl.
    /// </summary>
    public enum VehicleVinylCategories
    {
        Roof,
        Hood,
        MudGuardFL,
        MudGuardFR,
        DoorL,
        DoorR
    }
}
