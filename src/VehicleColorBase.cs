/// <summary>
/// Groups four float colour adjustments: hue, saturation, brightness and contrast.
/// </summary>
public struct VehicleColorBase
{
    public float hue;
    public float saturation;
    public float brightness;
    public float contrast;
}
