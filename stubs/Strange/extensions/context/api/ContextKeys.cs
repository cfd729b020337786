// Replacement for StrangeIoC's strange.extensions.context.api.ContextKeys, written from the project's callers.
namespace strange.extensions.context.api
{
    /// <summary>
    /// Names of the bindings every context makes.
    /// </summary>
    public enum ContextKeys
    {
        CONTEXT_VIEW,
        CONTEXT_DISPATCHER
    }
}
