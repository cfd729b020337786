// Stand-in for Unity's UnityEngine.Resources (engine not available here).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// What the build holds in Resources: prefabs the host registered, else the file under
    /// Assets/Resources beside the program whose path without extension is the one asked for.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        /// <summary>
        /// An image (.png, .jpg) is a Sprite whose Texture2D is the main asset; any other file is
        /// a TextAsset. Loading again gives the same object.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            GameObject prefab;
            if (Engine.prefabs.TryGetValue(path, out prefab) && systemTypeInstance.IsInstanceOfType(prefab))
            {
                return prefab;
            }
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Resources", path);
            string folder = Path.GetDirectoryName(fullPath);
            string file = Directory.Exists(folder)
                ? Directory.GetFiles(folder).FirstOrDefault(candidate => Path.GetFileNameWithoutExtension(candidate) == Path.GetFileName(fullPath))
                : null;
            if (file == null)
            {
                return null;
            }
            Object asset;
            if (!Engine.resources.TryGetValue(file, out asset))
            {
                asset = Engine.resources[file] = Read(file);
            }
            if (asset is Sprite && systemTypeInstance != typeof(Sprite))
            {
                asset = ((Sprite)asset).texture;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation(null);

        static Object Read(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            string extension = Path.GetExtension(file).ToLowerInvariant();
            if (extension != ".png" && extension != ".jpg")
            {
                return new TextAsset(File.ReadAllText(file)) { name = name };
            }
            var header = new byte[24];
            using (FileStream stream = File.OpenRead(file))
            {
                stream.Read(header, 0, header.Length);
            }
            Func<int, int> bigEndian = offset => extension == ".png" ? header[offset] << 24 | header[offset + 1] << 16 | header[offset + 2] << 8 | header[offset + 3] : 0;
            var texture = new Texture2D(bigEndian(16), bigEndian(20)) { name = name };
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }
    }
}
