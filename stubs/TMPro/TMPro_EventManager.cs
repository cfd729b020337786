// Replacement for TextMesh Pro's event manager, written from the project's callers.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Events raised by text objects.
    /// </summary>
    public static class TMPro_EventManager
    {
        /// <summary>
        /// Raised with the text object after its text changed and its layout was made again.
        /// </summary>
        public static readonly FastAction<Object> TEXT_CHANGED_EVENT = new FastAction<Object>();
    }
}
