/// <summary>
/// Lists three control point modes, Free, Aligned and Mirrored, numbered zero to two.
/// </summary>
public enum BezierControlPointMode
{
    Free,
    Aligned,
    Mirrored
}
