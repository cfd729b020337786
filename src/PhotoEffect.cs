using UnityEngine;

/// <summary>
/// Camera component of the photo effect; switched through its enabled flag.
/// </summary>
public class PhotoEffect : MonoBehaviour
{
}
