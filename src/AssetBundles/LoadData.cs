using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// An asset bundle load: the file path asked for and the bundle once loaded.
    /// </summary>
    public class LoadData
    {
        public string Path { get; set; }
        public AssetBundle Bundle { get; set; }
    }
}
