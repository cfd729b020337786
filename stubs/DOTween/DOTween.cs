// Replacement for DOTween's static entry point, written from the project's callers.
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Creates tweens and hands them to a hidden updater object, made on first use and made
    /// again when it was destroyed.
    /// </summary>
    public static class DOTween
    {
        private static TweenUpdater updater;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var tweener = new Tweener(getter, setter, endValue, duration);
            Add(tweener);
            return tweener;
        }

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            Add(sequence);
            return sequence;
        }

        public static void KillAll()
        {
            if (updater != null)
            {
                updater.Tweens.Clear();
            }
        }

        /// <summary>
        /// Stops the playing tweens with the given id, without completing them.
        /// </summary>
        public static void Kill(object id)
        {
            if (updater != null)
            {
                updater.Tweens.RemoveAll(tween => Equals(tween.Id, id));
            }
        }

        internal static void Remove(Tween tween)
        {
            if (updater != null)
            {
                updater.Tweens.Remove(tween);
            }
        }

        private static void Add(Tween tween)
        {
            if (updater == null)
            {
                var updaterObject = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(updaterObject);
                updater = updaterObject.AddComponent<TweenUpdater>();
            }
            updater.Tweens.Add(tween);
        }
    }
}
