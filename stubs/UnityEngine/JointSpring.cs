// Stand-in for Unity's UnityEngine.JointSpring (engine not available here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Spring settings of a joint or wheel suspension.
    /// </summary>
    [Serializable]
    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }
}
