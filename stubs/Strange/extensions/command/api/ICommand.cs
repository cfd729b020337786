// Replacement for StrangeIoC's strange.extensions.command.api.ICommand, written from the project's callers.
namespace strange.extensions.command.api
{
    /// <summary>
    /// What the command binder runs.
    /// </summary>
    public interface ICommand
    {
        void Execute();
    }
}
