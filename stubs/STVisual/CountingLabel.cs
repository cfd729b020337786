// Stand-in for the STVisual counting label animation (asset not available here).
using UnityEngine;
using UnityEngine.UI;

namespace STVisual.Animation
{
    /// <summary>
    /// A label that counts its value up to a target over Duration seconds of real time, showing
    /// the value followed by PostText, and takes EndColor at the end when ChangeColor is set.
    /// </summary>
    public class CountingLabel : MonoBehaviour
    {
        public Text Label;
        public string PostText = "";
        public Color EndColor;
        public bool ChangeColor;
        public float Duration = 0.5f;

        private int startValue;
        private int targetValue;
        private float elapsed;

        public int Value { get; private set; }

        public bool IsCounting { get; private set; }

        public void CountTo(int target)
        {
            startValue = Value;
            targetValue = target;
            elapsed = 0;
            IsCounting = true;
        }

        private void Update()
        {
            if (!IsCounting)
            {
                return;
            }
            elapsed = Mathf.Min(elapsed + Time.unscaledDeltaTime, Duration);
            Value = startValue + (int)((targetValue - startValue) * (elapsed / Duration));
            IsCounting = elapsed < Duration;
            if (Label != null)
            {
                Label.text = Value + PostText;
                if (!IsCounting && ChangeColor)
                {
                    Label.color = EndColor;
                }
            }
        }
    }
}
