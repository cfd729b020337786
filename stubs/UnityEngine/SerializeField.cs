// Stand-in for Unity's UnityEngine.SerializeField (engine not available here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Makes Unity serialize a private field (Instantiate and JsonUtility copy it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
