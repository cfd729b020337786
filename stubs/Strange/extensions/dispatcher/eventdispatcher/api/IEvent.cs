// Replacement for StrangeIoC's strange.extensions.dispatcher.eventdispatcher.api.IEvent, written from the project's callers.
namespace strange.extensions.dispatcher.eventdispatcher.api
{
    /// <summary>
    /// A dispatched event: its key and its data.
    /// </summary>
    public interface IEvent
    {
        object type { get; set; }

        object data { get; set; }
    }
}
