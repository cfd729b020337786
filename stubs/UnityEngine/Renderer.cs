// Stand-in for Unity's UnityEngine.Renderer (engine not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds materials; material / materials give this renderer's own copies, made on first use.
    /// </summary>
    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        [NonSerialized] List<Material> instances = new List<Material>();

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set
            {
                if (shared.Length == 0)
                {
                    shared = new Material[1];
                }
                shared[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
        }

        public Material material
        {
            get { return shared.Length > 0 ? Instance(0) : null; }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < shared.Length; i++)
                {
                    Instance(i);
                }
                return sharedMaterials;
            }
        }

        Material Instance(int index)
        {
            if (!instances.Contains(shared[index]))
            {
                shared[index] = new Material(shared[index]) { name = shared[index].name + " (Instance)" };
                instances.Add(shared[index]);
            }
            return shared[index];
        }
    }
}
