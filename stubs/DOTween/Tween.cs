// Replacement for DOTween's tween base class, written from the project's callers.
namespace DG.Tweening
{
    /// <summary>
    /// Something that plays over a duration: moved on each frame, it calls its update callback
    /// and, once the duration is reached, its complete callback.
    /// </summary>
    public abstract class Tween
    {
        private TweenCallback updateAction;
        private TweenCallback completeAction;

        protected Tween(float duration)
        {
            Duration = duration;
        }

        internal float Duration { get; set; }

        internal float Elapsed { get; private set; }

        internal object Id { get; private set; }

        public Tween SetId(object id)
        {
            Id = id;
            return this;
        }

        public Tween OnUpdate(TweenCallback action)
        {
            updateAction = action;
            return this;
        }

        public Tween OnComplete(TweenCallback action)
        {
            completeAction = action;
            return this;
        }

        /// <summary>
        /// Moves the tween to the given time (capped at its duration); true once it has ended.
        /// </summary>
        internal bool MoveTo(float position)
        {
            Elapsed = position < Duration ? position : Duration;
            Apply(Elapsed);
            if (updateAction != null)
            {
                updateAction();
            }
            if (Elapsed < Duration)
            {
                return false;
            }
            if (completeAction != null)
            {
                completeAction();
            }
            return true;
        }

        protected abstract void Apply(float position);
    }
}
