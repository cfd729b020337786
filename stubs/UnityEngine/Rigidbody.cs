// Stand-in for Unity's UnityEngine.Rigidbody (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Body state without a simulation: forces change the velocity, nothing moves by itself.
    /// </summary>
    public sealed class Rigidbody : Component
    {
        const float FixedDeltaTime = 0.02f;

        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }

        public bool isKinematic { get; set; }

        public float mass { get; set; } = 1f;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>
        /// Pushes away from the explosion point, seen upwardsModifier lower, with a force falling
        /// linearly to zero at the radius; a kinematic body or one outside the radius stays as it is.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            float distance = Vector3.Distance(position, explosionPosition);
            if (isKinematic || distance > explosionRadius)
            {
                return;
            }
            Vector3 direction = (position - explosionPosition + new Vector3(0f, upwardsModifier, 0f)).normalized;
            float perMass = mode == ForceMode.Force || mode == ForceMode.Impulse ? 1f / mass : 1f;
            float perStep = mode == ForceMode.Force || mode == ForceMode.Acceleration ? FixedDeltaTime : 1f;
            velocity += direction * (explosionForce * (1f - distance / explosionRadius) * perMass * perStep);
        }
    }
}
