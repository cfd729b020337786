// Replacement for DOTween's getter delegate, written from the project's callers.
namespace DG.Tweening
{
    /// <summary>
    /// Reads the current value a tween starts from.
    /// </summary>
    public delegate T DOGetter<out T>();
}
