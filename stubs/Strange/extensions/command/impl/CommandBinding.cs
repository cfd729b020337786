// Replacement for StrangeIoC's command binding, written from the project's callers.
using System;
using System.Collections.Generic;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// The commands bound to one event, run in the order bound.
    /// </summary>
    public class CommandBinding
    {
        internal readonly List<Type> commandTypes = new List<Type>();
        internal bool once;

        public CommandBinding To<T>()
        {
            commandTypes.Add(typeof(T));
            return this;
        }

        /// <summary>
        /// Drops the binding after its first run.
        /// </summary>
        public CommandBinding Once()
        {
            once = true;
            return this;
        }
    }
}
