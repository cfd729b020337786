// Stand-in for Unity's UnityEngine.Material (engine not available here).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A shader with its property values.
    /// </summary>
    public class Material : Object
    {
        /// <summary>
        /// Only float properties are kept; Unity materials also store colors, vectors and textures
        /// under property names.
        /// </summary>
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            mainTexture = source.mainTexture;
            floats = new Dictionary<string, float>(source.floats);
        }

        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }

        public float GetFloat(string name)
        {
            float value;
            floats.TryGetValue(name, out value);
            return value;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }
    }
}
