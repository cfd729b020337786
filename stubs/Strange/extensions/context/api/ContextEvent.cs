// Replacement for StrangeIoC's strange.extensions.context.api.ContextEvent, written from the project's callers.
namespace strange.extensions.context.api
{
    /// <summary>
    /// Events a context raises itself.
    /// </summary>
    public enum ContextEvent
    {
        START
    }
}
