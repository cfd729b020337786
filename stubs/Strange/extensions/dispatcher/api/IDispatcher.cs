// Replacement for StrangeIoC's strange.extensions.dispatcher.api.IDispatcher, written from the project's callers.
namespace strange.extensions.dispatcher.api
{
    /// <summary>
    /// Sends an event, with or without data.
    /// </summary>
    public interface IDispatcher
    {
        void Dispatch(object eventType);

        void Dispatch(object eventType, object data);
    }
}
