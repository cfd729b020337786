// Stand-in for Unity's UnityEngine.ParticleSystem (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Emission rate, lifetime multiplier and play state, no particles. The module structs write
    /// through to their system, as in Unity.
    /// </summary>
    public sealed class ParticleSystem : Component
    {
        float emissionRate = 10f;
        float lifetimeMultiplier = 5f;

        public EmissionModule emission => new EmissionModule { system = this };

        public MainModule main => new MainModule { system = this };

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// The emission settings of a system.
        /// </summary>
        public struct EmissionModule
        {
            internal ParticleSystem system;

            public MinMaxCurve rateOverTime
            {
                get { return system.emissionRate; }
                set { system.emissionRate = value.constant; }
            }
        }

        /// <summary>
        /// The main settings of a system.
        /// </summary>
        public struct MainModule
        {
            internal ParticleSystem system;

            public float startLifetimeMultiplier
            {
                get { return system.lifetimeMultiplier; }
                set { system.lifetimeMultiplier = value; }
            }
        }

        /// <summary>
        /// A value that is a constant here.
        /// </summary>
        public struct MinMaxCurve
        {
            public float constant { get; set; }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve { constant = constant };
        }
    }
}
