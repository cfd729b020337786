// Stand-in for Unity's UnityEngine.QualitySettings (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// The chosen quality level; nothing renders differently here.
    /// </summary>
    public static class QualitySettings
    {
        internal static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            level = index;
        }

        public static int GetQualityLevel() => level;
    }
}
