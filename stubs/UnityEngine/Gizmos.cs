// Stand-in for Unity's UnityEngine.Gizmos (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// Editor drawing: there is no scene view here, so only the colour is kept.
    /// </summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
            // Nothing to draw into without the editor's scene view.
        }
    }
}
