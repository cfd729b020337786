// Replacement for StrangeIoC's strange.extensions.dispatcher.eventdispatcher.impl.EventDispatcher, written from the project's callers.
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.dispatcher.eventdispatcher.impl
{
    /// <summary>
    /// Sends each event to the command binders joined to it, then to the event's listeners.
    /// </summary>
    public class EventDispatcher : IEventDispatcher
    {
        internal readonly List<CommandBinder> commandBinders = new List<CommandBinder>();
        private readonly Dictionary<object, List<Delegate>> listeners = new Dictionary<object, List<Delegate>>();

        public void Dispatch(object eventType)
        {
            Dispatch(eventType, null);
        }

        /// <summary>
        /// Data that is already an event is passed on as it is.
        /// </summary>
        public void Dispatch(object eventType, object data)
        {
            var evt = data as IEvent ?? new DispatchedEvent { type = eventType, data = data };
            foreach (var commandBinder in commandBinders.ToArray())
            {
                commandBinder.ReactTo(eventType, evt);
            }

            List<Delegate> callbacks;
            if (!listeners.TryGetValue(eventType, out callbacks))
            {
                return;
            }

            foreach (var callback in callbacks.ToArray())
            {
                var eventCallback = callback as Action<IEvent>;
                if (eventCallback != null)
                {
                    eventCallback(evt);
                }
                else
                {
                    ((Action)callback)();
                }
            }
        }

        public void AddListener(object evt, Action callback)
        {
            Add(evt, callback);
        }

        public void AddListener(object evt, Action<IEvent> callback)
        {
            Add(evt, callback);
        }

        public void RemoveListener(object evt, Action callback)
        {
            Remove(evt, callback);
        }

        public void RemoveListener(object evt, Action<IEvent> callback)
        {
            Remove(evt, callback);
        }

        private void Add(object evt, Delegate callback)
        {
            List<Delegate> callbacks;
            if (!listeners.TryGetValue(evt, out callbacks))
            {
                callbacks = new List<Delegate>();
                listeners.Add(evt, callbacks);
            }

            if (!callbacks.Contains(callback))
            {
                callbacks.Add(callback);
            }
        }

        private void Remove(object evt, Delegate callback)
        {
            List<Delegate> callbacks;
            if (listeners.TryGetValue(evt, out callbacks))
            {
                callbacks.Remove(callback);
            }
        }
    }
}
