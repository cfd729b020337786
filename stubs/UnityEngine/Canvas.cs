// Stand-in for Unity's UnityEngine.Canvas (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// The root of a UI; worldCamera is the camera it is drawn for.
    /// </summary>
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }
}
