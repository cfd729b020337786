// Stand-in for Unity's UnityEngine.Analytics.AnalyticsResult (engine not available here); the namespace is only imported.
namespace UnityEngine.Analytics
{
    /// <summary>
    /// Outcome of an analytics call.
    /// </summary>
    public enum AnalyticsResult
    {
        Ok,
        NotInitialized
    }
}
