// Replacement for StrangeIoC's strange.extensions.command.impl.EventCommand, written from the project's callers.
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// A command run for a dispatched event, with the event and the shared dispatcher injected.
    /// </summary>
    public abstract class EventCommand : ICommand
    {
        internal static readonly HashSet<EventCommand> retained = new HashSet<EventCommand>();

        [Inject]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public IEvent evt { get; set; }

        public abstract void Execute();

        /// <summary>
        /// Keeps this command alive until Release, for work that ends on a later frame.
        /// </summary>
        public void Retain()
        {
            retained.Add(this);
        }

        public void Release()
        {
            retained.Remove(this);
        }
    }
}
