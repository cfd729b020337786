/// <summary>
/// Lists road categories, with AllRoads as value zero ahead of the specific groups.
/// </summary>
public enum RoadCategories
{
    AllRoads,
    StraightRoads,
    LargeBridges,
    CableBridges,
    DynamicObjects,
    SpecialCurves,
    UpSpirals,
    DownSpirals,
    Decorations
}
