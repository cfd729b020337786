// Replacement for DOTween's Transform shortcuts, written from the project's callers.
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Tween shortcuts on Unity components.
    /// </summary>
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Tweens the local scale uniformly to endValue on every axis.
        /// </summary>
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale.x, value => target.localScale = new Vector3(value, value, value), endValue, duration);
        }
    }
}
