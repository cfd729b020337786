// Replacement for DOTween's hidden updater component, written from the project's callers.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Holds the playing tweens and moves them on by the scaled frame time each frame.
    /// </summary>
    internal class TweenUpdater : MonoBehaviour
    {
        internal readonly List<Tween> Tweens = new List<Tween>();

        private void Update()
        {
            foreach (Tween tween in Tweens.ToArray())
            {
                if (Tweens.Contains(tween) && tween.MoveTo(tween.Elapsed + Time.deltaTime))
                {
                    Tweens.Remove(tween);
                }
            }
        }
    }
}
