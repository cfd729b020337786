// Replacement for StrangeIoC's strange.extensions.mediation.impl.EventView, written from the project's callers.
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A view with its own dispatcher. It registers with the context of the nearest ContextView
    /// above it, else the root context: in Awake when that context exists, otherwise in Start.
    /// </summary>
    public class EventView : MonoBehaviour
    {
        internal IMediator mediator;
        private bool registered;

        public IEventDispatcher dispatcher { get; } = new EventDispatcher();

        protected virtual void Awake()
        {
            RegisterWithContext();
        }

        protected virtual void Start()
        {
            RegisterWithContext();
        }

        protected virtual void OnDestroy()
        {
            if (mediator != null)
            {
                mediator.OnRemove();
            }
        }

        private void RegisterWithContext()
        {
            if (registered)
            {
                return;
            }

            var contextView = GetComponentInParent<ContextView>();
            var context = contextView != null ? contextView.context : MVCSContext.root;
            if (context != null)
            {
                registered = true;
                context.AddView(this);
            }
        }
    }
}
