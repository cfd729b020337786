// Stand-in for Unity's UnityEngine.Collider (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A collision shape: switched on or off, solid or trigger.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }
    }
}
