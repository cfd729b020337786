// Stand-in for Unity's UnityEngine.Behaviour (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A component that can be switched on and off; a script gets OnEnable / OnDisable for it.
    /// </summary>
    public class Behaviour : Component
    {
        bool enabledState = true;

        public bool enabled
        {
            get { return enabledState; }
            set
            {
                enabledState = value;
                Engine.Sync(this as MonoBehaviour);
            }
        }
    }
}
