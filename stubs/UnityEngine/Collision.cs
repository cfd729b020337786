// Stand-in for Unity's UnityEngine.Collision (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// What the physics engine reports of a contact.
    /// </summary>
    public class Collision
    {
        /// <summary>
        /// Host side, not Unity API: a host builds the collision the physics engine would report.
        /// </summary>
        public Collision(Vector3 relativeVelocity)
        {
            this.relativeVelocity = relativeVelocity;
        }

        public Vector3 relativeVelocity { get; private set; }
    }
}
