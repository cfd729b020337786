// Stand-in for Unity's UnityEngine.HeaderAttribute (engine not available here).
using System;

namespace UnityEngine
{
    /// <summary>
    /// An inspector heading above a field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
