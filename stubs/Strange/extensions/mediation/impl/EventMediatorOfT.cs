// Replacement for StrangeIoC's strange.extensions.mediation.impl.EventMediator<T>, written from the project's callers.
namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A mediator with its view injected as T.
    /// </summary>
    public class EventMediator<T> : EventMediator
    {
        [Inject]
        public T view { get; set; }

        public void DispatchToContext(object evt)
        {
            dispatcher.Dispatch(evt);
        }
    }
}
