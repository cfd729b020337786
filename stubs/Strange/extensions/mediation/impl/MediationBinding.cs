// Replacement for StrangeIoC's mediation binding, written from the project's callers.
using System;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// One view type bound to its mediator type, the view optionally seen as an abstraction.
    /// </summary>
    public class MediationBinding
    {
        internal readonly Type viewType;
        internal Type abstractionType;
        internal Type mediatorType;

        internal MediationBinding(Type viewType)
        {
            this.viewType = viewType;
            abstractionType = viewType;
        }

        public MediationBinding ToAbstraction<T>()
        {
            abstractionType = typeof(T);
            return this;
        }

        public MediationBinding To<T>()
        {
            mediatorType = typeof(T);
            return this;
        }
    }
}
