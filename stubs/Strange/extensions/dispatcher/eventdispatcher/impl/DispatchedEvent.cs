// Replacement for StrangeIoC's event object, written from the project's callers.
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
    /// <summary>
    /// The event a dispatcher hands to commands and listeners.
    /// </summary>
    public class DispatchedEvent : IEvent
    {
        public object type { get; set; }

        public object data { get; set; }
    }
}
