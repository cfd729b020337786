using UnityEngine;

/// <summary>
/// A steering button of the HUD; pressed is true while it is held.
/// </summary>
public class SteeringButton : MonoBehaviour
{
    public bool pressed;
}
