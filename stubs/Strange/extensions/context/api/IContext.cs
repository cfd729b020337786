// Replacement for StrangeIoC's strange.extensions.context.api.IContext, written from the project's callers.
using strange.extensions.mediation.impl;

namespace strange.extensions.context.api
{
    /// <summary>
    /// What a view and a context view need of a context.
    /// </summary>
    public interface IContext
    {
        void AddView(EventView view);

        void OnRemove();
    }
}
