// Stand-in for Unity Ads' UnityEngine.Advertisements.ShowResult (ad service not available here).
namespace UnityEngine.Advertisements
{
    /// <summary>
    /// How the viewer left an ad.
    /// </summary>
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
