// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement (ad service not available here).
namespace UnityEngine.Advertisements
{
    /// <summary>
    /// The ad service: showing an ad reports NextResult to the caller's callback at once.
    /// </summary>
    public static class Advertisement
    {
        /// <summary>
        /// Host side, not Unity API: what the next ad shown reports (Finished unless set).
        /// </summary>
        public static ShowResult NextResult { get; set; } = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode = false)
        {
        }

        public static void Show(ShowOptions showOptions)
        {
            Show(null, showOptions);
        }

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            showOptions?.resultCallback?.Invoke(NextResult);
        }

        internal static void Reset()
        {
            NextResult = ShowResult.Finished;
        }
    }
}
