using System;
using System.Collections;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// Loads asset bundle files, at once or as a coroutine run by its owner.
    /// </summary>
    public class AssetBundleLoader
    {
        /// <summary>
        /// The owner runs the asynchronous load as its coroutine; the loader itself keeps nothing.
        /// </summary>
        public AssetBundleLoader(MonoBehaviour owner)
        {
        }

        public AssetBundle LoadBundleFromStreamingAssets(string path)
        {
            return AssetBundle.LoadFromFile(path);
        }

        /// <summary>
        /// Loads the bundle at loadData.Path over the following frames, stores it in loadData and
        /// hands loadData to onLoaded.
        /// </summary>
        public IEnumerator LoadBundleFromStreamingAssetsAsync(LoadData loadData, Action<LoadData> onLoaded)
        {
            var request = AssetBundle.LoadFromFileAsync(loadData.Path);
            yield return request;
            loadData.Bundle = request.assetBundle;
            onLoaded(loadData);
        }
    }
}
