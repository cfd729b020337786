// Replacement for StrangeIoC's strange.extensions.context.impl.MVCSContext, written from the project's callers.
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// Binds injections, events to commands and views to mediators, then runs its START commands.
    /// The first context made is the root: later ones share its dispatcher and fall back to its
    /// injection bindings.
    /// </summary>
    public class MVCSContext : IContext
    {
        internal static MVCSContext root;

        private readonly MonoBehaviour view;
        private readonly EventDispatcher dispatcher;

        public MVCSContext(MonoBehaviour view) : this(view, ContextStartupFlags.AUTOMATIC)
        {
        }

        public MVCSContext(MonoBehaviour view, ContextStartupFlags flags)
        {
            this.view = view;
            if (root == null)
            {
                root = this;
                dispatcher = new EventDispatcher();
                injectionBinder = new InjectionBinder(null);
            }
            else
            {
                dispatcher = root.dispatcher;
                injectionBinder = new InjectionBinder(root.injectionBinder);
            }

            commandBinder = new CommandBinder(injectionBinder);
            mediationBinder = new MediationBinder(injectionBinder);
            dispatcher.commandBinders.Add(commandBinder);

            mapBindings();
            commandBinder.ReactTo(ContextEvent.START, new DispatchedEvent { type = ContextEvent.START });
        }

        public InjectionBinder injectionBinder { get; }

        public CommandBinder commandBinder { get; }

        public MediationBinder mediationBinder { get; }

        protected virtual void mapBindings()
        {
            injectionBinder.Bind<GameObject>().ToValue(view.gameObject).ToName(ContextKeys.CONTEXT_VIEW);
            injectionBinder.Bind<IEventDispatcher>().ToValue(dispatcher).ToName(ContextKeys.CONTEXT_DISPATCHER);
            injectionBinder.Bind<IEventDispatcher>().ToValue(dispatcher);
        }

        public void AddView(EventView view)
        {
            mediationBinder.Register(view);
        }

        /// <summary>
        /// Stops this context's commands from hearing events; removing the root ends the shared state.
        /// </summary>
        public void OnRemove()
        {
            dispatcher.commandBinders.Remove(commandBinder);
            if (root == this)
            {
                root = null;
                EventCommand.retained.Clear();
            }
        }
    }
}
