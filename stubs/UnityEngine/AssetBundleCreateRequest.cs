// Stand-in for Unity's UnityEngine.AssetBundleCreateRequest (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// An asynchronous AssetBundle.LoadFromFile: the bundle is there from a later frame on.
    /// </summary>
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(string path)
            : base(operation => ((AssetBundleCreateRequest)operation).assetBundle = AssetBundle.LoadFromFile(path))
        {
        }

        public AssetBundle assetBundle { get; private set; }
    }
}
