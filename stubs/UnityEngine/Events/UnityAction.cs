// Stand-in for Unity's UnityEngine.Events.UnityAction (engine not available here); the namespace is only imported.
namespace UnityEngine.Events
{
    /// <summary>
    /// A callback without arguments.
    /// </summary>
    public delegate void UnityAction();
}
