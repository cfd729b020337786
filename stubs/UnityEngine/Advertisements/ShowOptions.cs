// Stand-in for Unity Ads' UnityEngine.Advertisements.ShowOptions (ad service not available here).
using System;

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// What to call when the ad is over.
    /// </summary>
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }
}
