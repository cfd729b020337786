/// <summary>
/// Lists three spline walker modes, Once, Loop and PingPong, numbered zero to two.
/// </summary>
public enum SplineWalkerMode
{
    Once,
    Loop,
    PingPong
}
