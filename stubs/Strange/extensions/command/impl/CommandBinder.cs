// Replacement for StrangeIoC's command binder, written from the project's callers.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// A context's event to command bindings; runs the bound commands when the event is dispatched.
    /// </summary>
    public class CommandBinder
    {
        private readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
        private readonly InjectionBinder injectionBinder;

        internal CommandBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        public CommandBinding Bind(object eventType)
        {
            CommandBinding binding;
            if (!bindings.TryGetValue(eventType, out binding))
            {
                binding = new CommandBinding();
                bindings.Add(eventType, binding);
            }

            return binding;
        }

        /// <summary>
        /// Runs each command bound to the event in order, each a fresh injected instance.
        /// </summary>
        internal void ReactTo(object eventType, IEvent evt)
        {
            CommandBinding binding;
            if (!bindings.TryGetValue(eventType, out binding))
            {
                return;
            }

            if (binding.once)
            {
                bindings.Remove(eventType);
            }

            foreach (var commandType in binding.commandTypes)
            {
                var command = (ICommand)Activator.CreateInstance(commandType);
                var eventBinding = injectionBinder.Bind<IEvent>().ToValue(evt);
                injectionBinder.Inject(command);
                injectionBinder.Unbind(eventBinding);
                command.Execute();
            }
        }
    }
}
