// Replacement for StrangeIoC's strange.extensions.context.api.ContextStartupFlags, written from the project's callers.
namespace strange.extensions.context.api
{
    /// <summary>
    /// How a context starts; every context here starts at once.
    /// </summary>
    public enum ContextStartupFlags
    {
        AUTOMATIC = 0
    }
}
