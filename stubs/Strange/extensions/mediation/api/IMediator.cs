// Replacement for StrangeIoC's strange.extensions.mediation.api.IMediator, written from the project's callers.
namespace strange.extensions.mediation.api
{
    /// <summary>
    /// What the mediation binder calls on a mediator when its view registers and when it dies.
    /// </summary>
    public interface IMediator
    {
        void OnRegister();

        void OnRemove();
    }
}
