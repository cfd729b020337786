using System.IO;
using UnityEngine;

namespace Assets.Scripts.Helpers
{
    /// <summary>
    /// Path helpers.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Path of the asset bundle file of that name under the streaming assets.
        /// </summary>
        public static string GetAssetBundlePath(string name)
        {
            return Path.Combine(Application.streamingAssetsPath, name);
        }
    }
}
