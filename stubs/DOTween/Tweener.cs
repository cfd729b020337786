// Replacement for DOTween's value tweener, written from the project's callers.
namespace DG.Tweening
{
    /// <summary>
    /// Moves a float linearly from the getter's value at its first frame to the end value,
    /// writing each step through the setter.
    /// </summary>
    public class Tweener : Tween
    {
        private readonly DOGetter<float> getter;
        private readonly DOSetter<float> setter;
        private readonly float endValue;
        private bool started;
        private float startValue;

        internal Tweener(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            : base(duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
        }

        protected override void Apply(float position)
        {
            if (!started)
            {
                startValue = getter();
                started = true;
            }
            float progress = position / Duration;
            setter(startValue * (1 - progress) + endValue * progress);
        }
    }
}
