// Replacement for DOTween's callback delegate, written from the project's callers.
namespace DG.Tweening
{
    /// <summary>
    /// Called by a tween on update or on completion.
    /// </summary>
    public delegate void TweenCallback();
}
