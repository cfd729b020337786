// Stand-in for Unity's UnityEngine.Camera (engine not available here).
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A camera; it renders nothing here.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>
        /// The first enabled camera on an active object tagged MainCamera in a loaded scene.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera != null && camera.enabled);
    }
}
