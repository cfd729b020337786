// Replacement for StrangeIoC's strange.extensions.mediation.impl.EventMediator, written from the project's callers.
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A mediator added beside its view, with the context's shared dispatcher injected.
    /// </summary>
    public class EventMediator : MonoBehaviour, IMediator
    {
        [Inject]
        public IEventDispatcher dispatcher { get; set; }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }

        public virtual void OnEnabled()
        {
        }
    }
}
