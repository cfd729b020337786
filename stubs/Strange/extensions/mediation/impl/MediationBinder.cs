// Replacement for StrangeIoC's mediation binder, written from the project's callers.
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A context's view to mediator bindings; gives each registering view its mediator.
    /// </summary>
    public class MediationBinder
    {
        private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();
        private readonly InjectionBinder injectionBinder;

        internal MediationBinder(InjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        public MediationBinding Bind<T>()
        {
            var binding = new MediationBinding(typeof(T));
            bindings[typeof(T)] = binding;
            return binding;
        }

        /// <summary>
        /// Injects the view; when its type is bound, adds the mediator beside it, injects the mediator
        /// with the view (as its type and its abstraction) and calls OnRegister.
        /// </summary>
        internal void Register(EventView view)
        {
            injectionBinder.Inject(view);
            MediationBinding binding;
            if (!bindings.TryGetValue(view.GetType(), out binding))
            {
                return;
            }

            var mediator = (IMediator)view.gameObject.AddComponent(binding.mediatorType);
            var viewBinding = injectionBinder.Bind(binding.viewType).ToValue(view);
            var abstractionBinding = injectionBinder.Bind(binding.abstractionType).ToValue(view);
            injectionBinder.Inject(mediator);
            injectionBinder.Unbind(viewBinding);
            injectionBinder.Unbind(abstractionBinding);
            view.mediator = mediator;
            mediator.OnRegister();
        }
    }
}
