// Stand-in for the Unity engine's native core (engine not available here): object registry, lifecycle and player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// What the engine keeps behind the API: every GameObject, the loaded scenes, the registered
    /// assets, the lifecycle calls (found by reflection, most derived declaration first) and one
    /// frame of the player loop.
    /// </summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();
        internal static readonly Dictionary<string, Action> sceneBuilds = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly Dictionary<string, Object[]> bundles = new Dictionary<string, Object[]>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static readonly List<Scene> loadedScenes = new List<Scene>();
        internal static readonly Scene dontDestroyScene = new Scene(-1, "DontDestroyOnLoad");
        internal static Scene activeScene;
        static readonly List<MonoBehaviour> enabledBehaviours = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        static Scene buildingScene;
        static int lastSceneHandle;

        static Engine()
        {
            CreateWorld();
        }

        /// <summary>
        /// The scene a new GameObject joins: the scene being built, else the active scene.
        /// </summary>
        internal static Scene NewObjectScene => buildingScene.IsValid() ? buildingScene : activeScene;

        internal static bool IsLive(GameObject gameObject) => loadedScenes.Contains(gameObject.scene);

        static IEnumerable<GameObject> Roots(Scene scene) => objects.Where(gameObject => gameObject.transform.parent == null && gameObject.scene == scene).ToArray();

        internal static void Reset()
        {
            foreach (GameObject gameObject in objects.Where(gameObject => gameObject.transform.parent == null).ToArray())
            {
                DestroyNow(gameObject);
            }
            objects.Clear();
            coroutines.Clear();
            pendingOperations.Clear();
            sceneBuilds.Clear();
            prefabs.Clear();
            bundles.Clear();
            resources.Clear();
            loadedScenes.Clear();
            enabledBehaviours.Clear();
            pendingDestroys.Clear();
            CreateWorld();
        }

        static void CreateWorld()
        {
            lastSceneHandle = 0;
            buildingScene = default(Scene);
            activeScene = new Scene(++lastSceneHandle, "Untitled");
            loadedScenes.Add(dontDestroyScene);
            loadedScenes.Add(activeScene);
        }

        /// <summary>
        /// One frame: the async operations started before it complete, then Start, Update,
        /// coroutines and the destroys that are due.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (AsyncOperation operation in pendingOperations.ToArray())
            {
                pendingOperations.Remove(operation);
                operation.Complete();
            }
            foreach (MonoBehaviour behaviour in enabledBehaviours.ToArray())
            {
                if (behaviour.onEnableCalled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            // A frame here calls only Start and Update. Unity also calls FixedUpdate on its fixed
            // timestep before Update, and LateUpdate after the coroutines; this Step calls
            // neither.
            foreach (MonoBehaviour behaviour in enabledBehaviours.Where(behaviour => behaviour.started).ToArray())
            {
                if (behaviour.onEnableCalled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.Advance();
            }
            foreach (KeyValuePair<Object, float> pending in pendingDestroys.Where(pending => pending.Value <= Time.time).ToArray())
            {
                pendingDestroys.Remove(pending);
                DestroyNow(pending.Key);
            }
        }

        internal static void BuildScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                loadedScenes.Where(scene => scene != dontDestroyScene).ToList().ForEach(UnloadScene);
            }
            var loaded = new Scene(++lastSceneHandle, sceneName);
            buildingScene = loaded;
            sceneBuilds[sceneName]();
            buildingScene = default(Scene);
            loadedScenes.Add(loaded);
            if (mode == LoadSceneMode.Single)
            {
                activeScene = loaded;
            }
            foreach (GameObject root in Roots(loaded))
            {
                Sync(root);
            }
        }

        internal static void UnloadScene(Scene scene)
        {
            foreach (GameObject root in Roots(scene))
            {
                DestroyNow(root);
            }
            loadedScenes.Remove(scene);
            if (activeScene == scene)
            {
                activeScene = loadedScenes.Find(other => other != dontDestroyScene);
            }
        }

        /// <summary>
        /// Brings the behaviours of the object and its children in line with their state: Awake
        /// the first time one is active in a live scene, OnEnable / OnDisable as it turns on or off.
        /// </summary>
        internal static void Sync(GameObject gameObject)
        {
            foreach (GameObject node in Tree(gameObject))
            {
                foreach (MonoBehaviour behaviour in node.GetComponents<MonoBehaviour>())
                {
                    Sync(behaviour);
                }
            }
        }

        internal static void Sync(MonoBehaviour behaviour)
        {
            if (Active(behaviour) && !behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            bool enable = Active(behaviour) && behaviour.enabled;
            if (behaviour != null && enable != behaviour.onEnableCalled)
            {
                behaviour.onEnableCalled = enable;
                if (enable)
                {
                    enabledBehaviours.Add(behaviour);
                }
                else
                {
                    enabledBehaviours.Remove(behaviour);
                }
                Call(behaviour, enable ? "OnEnable" : "OnDisable");
            }
            if (behaviour != null && !behaviour.gameObject.activeInHierarchy)
            {
                behaviour.StopAllCoroutines();
            }
        }

        static bool Active(MonoBehaviour behaviour) => behaviour != null && behaviour.gameObject.activeInHierarchy && IsLive(behaviour.gameObject);

        /// <summary>
        /// Calls a lifecycle method when the class has one. As in the engine, an exception is logged
        /// and the frame goes on; a method returning IEnumerator runs as a coroutine.
        /// </summary>
        static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), methodName);
            try
            {
                var routine = method?.Invoke(behaviour, null) as IEnumerator;
                if (routine != null)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogException(exception.InnerException);
            }
        }

        internal static MethodInfo FindMethod(Type type, string methodName)
        {
            Tuple<Type, string> key = Tuple.Create(type, methodName);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type current = type; method == null && current != typeof(MonoBehaviour); current = current.BaseType)
                {
                    method = current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(candidate => candidate.Name == methodName);
                }
                methods[key] = method;
            }
            return method;
        }

        internal static void DestroyLater(Object target, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, float>(target, Time.time + delay));
        }

        /// <summary>
        /// OnDisable for every enabled behaviour, then OnDestroy for every awoken one; then the
        /// object (with its children) is gone and equals null.
        /// </summary>
        internal static void DestroyNow(Object target)
        {
            if (target == null)
            {
                return;
            }
            var gameObject = target as GameObject;
            var component = target as Component;
            List<GameObject> tree = gameObject != null ? Tree(gameObject) : new List<GameObject>();
            List<MonoBehaviour> behaviours = tree.SelectMany(node => node.GetComponents<MonoBehaviour>()).ToList();
            if (component is MonoBehaviour)
            {
                behaviours.Add((MonoBehaviour)component);
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.onEnableCalled))
            {
                behaviour.onEnableCalled = false;
                enabledBehaviours.Remove(behaviour);
                Call(behaviour, "OnDisable");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.awoken)
                {
                    Call(behaviour, "OnDestroy");
                }
                behaviour.StopAllCoroutines();
            }
            if (gameObject != null && gameObject.transform.parent != null)
            {
                gameObject.transform.parent.children.Remove(gameObject.transform);
            }
            component?.gameObject.components.Remove(component);
            foreach (GameObject node in tree)
            {
                objects.Remove(node);
                node.components.ForEach(part => part.destroyed = true);
                node.destroyed = true;
            }
            target.destroyed = true;
        }

        internal static List<GameObject> Tree(GameObject root)
        {
            var tree = new List<GameObject> { root };
            foreach (Transform child in root.transform.children)
            {
                tree.AddRange(Tree(child.gameObject));
            }
            return tree;
        }
    }
}
