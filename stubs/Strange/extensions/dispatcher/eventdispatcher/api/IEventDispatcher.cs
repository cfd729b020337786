// Replacement for StrangeIoC's strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher, written from the project's callers.
using System;
using strange.extensions.dispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.api
{
    /// <summary>
    /// A dispatcher that calls the listeners added for an event key.
    /// </summary>
    public interface IEventDispatcher : IDispatcher
    {
        void AddListener(object evt, Action callback);

        void AddListener(object evt, Action<IEvent> callback);

        void RemoveListener(object evt, Action callback);

        void RemoveListener(object evt, Action<IEvent> callback);
    }
}
