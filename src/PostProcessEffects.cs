using UnityEngine;

/// <summary>
/// Camera component that holds the post-process effects of a run.
/// </summary>
public class PostProcessEffects : MonoBehaviour
{
    public bool disableEffect;
    public Behaviour[] Effects = new Behaviour[0];

    /// <summary>
    /// Turns every effect off.
    /// </summary>
    public void FinalizeAllEffects()
    {
        foreach (var effect in Effects)
        {
            effect.enabled = false;
        }
    }
}
