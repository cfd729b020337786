// Replacement for StrangeIoC's injection binding, written from the project's callers.
using System;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// One injection binding: a type (and name) to a value, a singleton or a new instance each time.
    /// </summary>
    public class InjectionBinding
    {
        internal readonly Type type;
        internal object name;
        private readonly InjectionBinder binder;
        private Type concreteType;
        private object value;
        private bool singleton;

        internal InjectionBinding(Type type, InjectionBinder binder)
        {
            this.type = type;
            this.binder = binder;
            concreteType = type;
        }

        public InjectionBinding To<T>()
        {
            concreteType = typeof(T);
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            singleton = true;
            return this;
        }

        public InjectionBinding ToValue(object value)
        {
            this.value = value;
            return this;
        }

        public InjectionBinding ToName(object name)
        {
            this.name = name;
            return this;
        }

        /// <summary>
        /// The bound value, else a new injected instance (kept when the binding is a singleton).
        /// </summary>
        internal object GetInstance()
        {
            if (value != null)
            {
                return value;
            }

            var instance = Activator.CreateInstance(concreteType);
            if (singleton)
            {
                value = instance;
            }

            binder.Inject(instance);
            return instance;
        }
    }
}
