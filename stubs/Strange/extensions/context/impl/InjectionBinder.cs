// Replacement for StrangeIoC's injection binder, written from the project's callers.
using System;
using System.Collections.Generic;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// Holds a context's injection bindings; a missing binding is looked up in the root's binder.
    /// </summary>
    public class InjectionBinder
    {
        private readonly List<InjectionBinding> bindings = new List<InjectionBinding>();
        private readonly InjectionBinder fallback;

        internal InjectionBinder(InjectionBinder fallback)
        {
            this.fallback = fallback;
        }

        public InjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        internal InjectionBinding Bind(Type type)
        {
            var binding = new InjectionBinding(type, this);
            bindings.Add(binding);
            return binding;
        }

        internal void Unbind(InjectionBinding binding)
        {
            bindings.Remove(binding);
        }

        public T GetInstance<T>(object name = null)
        {
            return (T)GetInstance(typeof(T), name);
        }

        private object GetInstance(Type type, object name)
        {
            var binding = FindBinding(type, name);
            if (binding == null)
            {
                // A type and name with no binding here or in any fallback binder throws
                // InvalidOperationException in this stub, where StrangeIoC raises its own
                // InjectionException.
                throw new InvalidOperationException("No injection binding for " + type.FullName + (name == null ? string.Empty : " named " + name));
            }

            return binding.GetInstance();
        }

        private InjectionBinding FindBinding(Type type, object name)
        {
            for (var index = bindings.Count - 1; index >= 0; index--)
            {
                if (bindings[index].type == type && Equals(bindings[index].name, name))
                {
                    return bindings[index];
                }
            }

            return fallback == null ? null : fallback.FindBinding(type, name);
        }

        /// <summary>
        /// Fills the target's [Inject] properties, then calls its [PostConstruct] methods.
        /// </summary>
        internal void Inject(object target)
        {
            foreach (var property in target.GetType().GetProperties())
            {
                var attribute = (InjectAttribute)Attribute.GetCustomAttribute(property, typeof(InjectAttribute));
                if (attribute != null)
                {
                    property.SetValue(target, GetInstance(property.PropertyType, attribute.name), null);
                }
            }

            foreach (var method in target.GetType().GetMethods())
            {
                if (method.IsDefined(typeof(PostConstructAttribute), true))
                {
                    method.Invoke(target, null);
                }
            }
        }
    }
}
