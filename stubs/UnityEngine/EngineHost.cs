// Host side of the Unity engine stand-in (engine not available here): not Unity API.
using System;
using System.IO;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Host side, not Unity API: plays the Unity player and editor. It registers what the editor
    /// would hold as assets (scenes, prefabs, bundles), steps frames and resets the world.
    /// </summary>
    public static class EngineHost
    {
        public static bool QuitRequested { get; internal set; }

        public static NetworkReachability InternetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string PersistentDataPath { get; set; } = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "com.example.game");

        public static string LastShare { get; private set; }

        /// <summary>
        /// Destroys every object (OnDisable / OnDestroy run), drops every registration and sets
        /// time, PlayerPrefs cache, quality, ads, quit flag and reachability back to the start.
        /// </summary>
        public static void Reset()
        {
            Engine.Reset();
            Time.Reset();
            PlayerPrefs.DropCache();
            QualitySettings.level = 0;
            Graphics.LastBlitMaterial = null;
            Advertisement.Reset();
            QuitRequested = false;
            LastShare = null;
            InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        /// <summary>
        /// Every GameObject made while build runs belongs to the scene; Awake / OnEnable follow for
        /// all of them once build returns.
        /// </summary>
        public static void RegisterScene(string name, Action build)
        {
            Engine.sceneBuilds[name] = build;
        }

        public static void RegisterPrefab(string path, GameObject prefab)
        {
            Engine.prefabs[path] = prefab;
        }

        public static void RegisterBundle(string name, params Object[] assets)
        {
            Engine.bundles[name] = assets;
        }

        /// <summary>
        /// A root of no scene: it and its children get no lifecycle calls and Find does not see
        /// them. Parent a child under it before adding components to the child.
        /// </summary>
        public static GameObject CreateAsset(string name) => new GameObject(name) { ownScene = default(Scene) };

        public static void Step(float deltaTime)
        {
            Engine.Step(deltaTime);
        }

        /// <summary>
        /// Steps frames of deltaTime until seconds of unscaled time have passed or the game quits.
        /// </summary>
        public static void Run(float seconds, float deltaTime)
        {
            for (int frame = (int)Math.Round(seconds / deltaTime); frame > 0 && !QuitRequested; frame--)
            {
                Step(deltaTime);
            }
        }

        /// <summary>
        /// The device's share sheet: keeps the text and prints it.
        /// </summary>
        public static void Share(string text, string imagePath, string url, string subject)
        {
            LastShare = text;
            Console.WriteLine("Share: " + text);
        }
    }
}
