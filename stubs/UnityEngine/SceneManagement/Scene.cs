// Stand-in for Unity's UnityEngine.SceneManagement.Scene (engine not available here).
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A handle to a loaded scene; each load is a new scene.
    /// </summary>
    public struct Scene
    {
        readonly int handle;

        internal Scene(int handle, string name)
        {
            this.handle = handle;
            this.name = name;
        }

        public string name { get; }

        public bool isLoaded => Engine.loadedScenes.Contains(this);

        public bool IsValid() => handle != 0;

        public static bool operator ==(Scene x, Scene y) => x.handle == y.handle;

        public static bool operator !=(Scene x, Scene y) => x.handle != y.handle;

        public override bool Equals(object other) => other is Scene && this == (Scene)other;

        public override int GetHashCode() => handle;
    }
}
