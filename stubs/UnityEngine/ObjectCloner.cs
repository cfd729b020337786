// Stand-in for the Unity engine's Instantiate machinery (engine not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Clones a hierarchy as Unity's serializer would: what Unity serializes is copied, references
    /// into the cloned hierarchy point at the clones, other Objects stay shared.
    /// </summary>
    internal static class ObjectCloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// The clone lands under parent, else in the active scene; once it is complete it gets
        /// Awake / OnEnable when it is live.
        /// </summary>
        internal static Object Instantiate(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // Any other Object gets a shallow MemberwiseClone, so reference fields such as a
                // Material's float table stay shared with the original; Unity's Instantiate gives
                // such an asset its own copy of its serialized data.
                return original.Copy();
            }
            var map = new Dictionary<Object, Object>();
            var components = new List<Component>();
            GameObject root = CopyTree(source, map, components);
            root.name = source.name + "(Clone)";
            components.ForEach(component => CopyFields(component, map[component], map));
            root.ownScene = Engine.NewObjectScene;
            if (parent != null)
            {
                root.transform.SetParent(parent, false);
            }
            Engine.Sync(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<Component> components)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.activeSelf, ownScene = default(SceneManagement.Scene) };
            if (source.transform is RectTransform)
            {
                copy.AddComponent(typeof(RectTransform));
            }
            map[source] = copy;
            foreach (Component component in source.components)
            {
                map[component] = component is Transform ? copy.transform : copy.Attach((Component)Activator.CreateInstance(component.GetType(), true));
                components.Add(component);
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map, components).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        /// <summary>
        /// Engine components keep all their state; scripts keep what Unity serializes.
        /// </summary>
        static void CopyFields(object source, object copy, Dictionary<Object, Object> map)
        {
            for (Type type = source.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
            {
                bool engine = source is Component && type.Assembly == typeof(Object).Assembly && (type.Namespace ?? "").StartsWith("UnityEngine", StringComparison.Ordinal);
                foreach (FieldInfo field in type.GetFields(Fields))
                {
                    if (engine ? !field.IsNotSerialized : Serialized(field))
                    {
                        field.SetValue(copy, CopyValue(field.GetValue(source), map));
                    }
                }
            }
        }

        static bool Serialized(FieldInfo field)
        {
            return (field.IsPublic || field.IsDefined(typeof(SerializeField), true)) && !field.IsNotSerialized && !field.IsInitOnly && Serializable(field.FieldType);
        }

        static bool Serializable(Type type)
        {
            if (type.IsArray || type.IsGenericType)
            {
                // Jagged arrays, multidimensional arrays and lists of lists pass here through the
                // element-type check, though Unity's serializer skips such fields.
                return type.IsArray ? Serializable(type.GetElementType())
                    : type.GetGenericTypeDefinition() == typeof(List<>) && Serializable(type.GetGenericArguments()[0]);
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsSerializable && type != typeof(object) && !typeof(Delegate).IsAssignableFrom(type));
        }

        /// <summary>
        /// Objects are remapped or shared; arrays and lists are new with copied items; plain
        /// serializable classes and structs are copied field by field.
        /// </summary>
        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            Object mapped;
            if (value is Object)
            {
                return map.TryGetValue((Object)value, out mapped) ? mapped : value;
            }
            // A null field of a plain serializable class stays null in the clone, whereas Unity's
            // serializer gives such a field a new default instance.
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            var array = value as Array;
            if (array != null)
            {
                Array arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    arrayCopy.SetValue(CopyValue(array.GetValue(i), map), i);
                }
                return arrayCopy;
            }
            object copy = Activator.CreateInstance(value.GetType(), true);
            var list = value as IList;
            if (list != null)
            {
                foreach (object item in list)
                {
                    ((IList)copy).Add(CopyValue(item, map));
                }
                return copy;
            }
            CopyFields(value, copy, map);
            return copy;
        }
    }
}
