// Stand-in for Unity's UnityEngine.GameObject (engine not available here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// An object of a scene: a Transform and components. It belongs to the scene of its root.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Scene ownScene;
        internal bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            ownScene = Engine.NewObjectScene;
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public Scene scene => transform.root.gameObject.ownScene;

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Engine.Sync(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Adds the components it requires first. On an active object of a loaded scene a new
        /// behaviour gets Awake and OnEnable at once.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.m_Type0) == null)
                {
                    AddComponent(required.m_Type0);
                }
            }
            if (componentType == typeof(RectTransform))
            {
                return transform as RectTransform ?? ToRectTransform();
            }
            Component component = Attach((Component)Activator.CreateInstance(componentType, true));
            Engine.Sync(component as MonoBehaviour);
            return component;
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A UI object's Transform becomes a RectTransform with the same place in the hierarchy.
        /// </summary>
        RectTransform ToRectTransform()
        {
            var rectTransform = new RectTransform { localPosition = transform.localPosition, localRotation = transform.localRotation, localScale = transform.localScale };
            rectTransform.gameObject = this;
            rectTransform.parentTransform = transform.parentTransform;
            List<Transform> siblings = transform.parentTransform?.children;
            if (siblings != null)
            {
                siblings[siblings.IndexOf(transform)] = rectTransform;
            }
            rectTransform.children.AddRange(transform.children);
            rectTransform.children.ForEach(child => child.parentTransform = rectTransform);
            components[0] = rectTransform;
            transform.destroyed = true;
            transform = rectTransform;
            return rectTransform;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        /// <summary>
        /// This object and its descendants, depth first; inactive ones only when asked.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return Engine.Tree(this).Where(node => includeInactive || node.activeInHierarchy).SelectMany(node => node.GetComponents<T>()).ToArray();
        }

        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform current = transform; current != null; current = current.parent)
            {
                T found = current.gameObject.GetComponent<T>();
                if (found != null && (includeInactive || current.gameObject.activeInHierarchy))
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// The first active object with that name in a loaded scene.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(candidate => candidate.name == name && Findable(candidate));

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.FindAll(candidate => candidate.tag == tag && Findable(candidate)).ToArray();

        static bool Findable(GameObject candidate) => candidate.activeInHierarchy && Engine.IsLive(candidate);

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>
        /// Calls the method (any visibility) on each behaviour of this object that has it; a method
        /// of several parameters takes them from an object[] value. An inactive object gets no
        /// message. Host side: exceptions reach the caller.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            bool received = false;
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            {
                MethodInfo method = Engine.FindMethod(behaviour.GetType(), methodName);
                if (method != null)
                {
                    received = true;
                    int count = method.GetParameters().Length;
                    try
                    {
                        method.Invoke(behaviour, count == 0 ? null : count == 1 ? new[] { value } : (object[])value);
                    }
                    catch (TargetInvocationException exception)
                    {
                        ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    }
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
