using UnityEngine;

namespace Assets.ScriptableObjects
{
    /// <summary>
    /// A paint colour preset: its id and the shader values of the paint material.
    /// </summary>
    public class VehicleColor : ScriptableObject
    {
        public string id;
        public float hue;
        public float saturation;
        public float brightness;
        public float contrast;
    }
}
