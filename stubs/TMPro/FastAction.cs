// Replacement for TextMesh Pro's event type, written from the project's callers.
using System;
using System.Collections.Generic;

namespace TMPro
{
    /// <summary>
    /// A list of callbacks that are all called when the event is raised.
    /// </summary>
    public class FastAction<T>
    {
        private readonly List<Action<T>> callbacks = new List<Action<T>>();

        public void Add(Action<T> callback)
        {
            callbacks.Add(callback);
        }

        public void Remove(Action<T> callback)
        {
            callbacks.Remove(callback);
        }

        internal void Call(T argument)
        {
            foreach (Action<T> callback in callbacks.ToArray())
            {
                callback(argument);
            }
        }
    }
}
