// Stand-in for Unity's UnityEngine.Shader (engine not available here).
namespace UnityEngine
{
    /// <summary>
    /// A shader by name; every shader counts as included in the build.
    /// </summary>
    public sealed class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }
}
