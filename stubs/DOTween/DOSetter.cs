// Replacement for DOTween's setter delegate, written from the project's callers.
namespace DG.Tweening
{
    /// <summary>
    /// Writes the value a tween computed for this frame.
    /// </summary>
    public delegate void DOSetter<in T>(T newValue);
}
