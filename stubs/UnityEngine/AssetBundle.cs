// Stand-in for Unity's UnityEngine.AssetBundle (engine not available here).
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A bundle the host registered (EngineHost.RegisterBundle), found by the file's name.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly Object[] assets;

        AssetBundle(string name, Object[] assets)
        {
            this.name = name;
            this.assets = assets;
        }

        /// <summary>
        /// The bundle registered under the file name without extension, or the whole file name;
        /// else null.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            string name = new[] { Path.GetFileNameWithoutExtension(path), Path.GetFileName(path) }.FirstOrDefault(Engine.bundles.ContainsKey);
            return name == null ? null : new AssetBundle(name, Engine.bundles[name]);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest(path);

        public T LoadAsset<T>(string name) where T : Object => assets.OfType<T>().FirstOrDefault(asset => asset.name == name);

        public T[] LoadAllAssets<T>() where T : Object => assets.OfType<T>().ToArray();
    }
}
