/// <summary>
/// Lists three placement modes followed by Size, whose value 3 equals the mode count.
/// </summary>
public enum PlacementMode
{
    SequentialMode,
    FreePlacementMode,
    DecorationMode,
    Size
}
