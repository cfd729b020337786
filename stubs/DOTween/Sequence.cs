// Replacement for DOTween's sequence, written from the project's callers.
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// Plays appended tweens and intervals one after another; an appended tween no longer
    /// plays on its own.
    /// </summary>
    public class Sequence : Tween
    {
        private readonly List<Tween> steps = new List<Tween>();
        private readonly List<float> startTimes = new List<float>();
        private int current;

        internal Sequence()
            : base(0)
        {
        }

        public Sequence Append(Tween tween)
        {
            DOTween.Remove(tween);
            steps.Add(tween);
            startTimes.Add(Duration);
            Duration += tween.Duration;
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            Duration += interval;
            return this;
        }

        protected override void Apply(float position)
        {
            while (current < steps.Count && position >= startTimes[current])
            {
                if (!steps[current].MoveTo(position - startTimes[current]))
                {
                    return;
                }
                current++;
            }
        }
    }
}
