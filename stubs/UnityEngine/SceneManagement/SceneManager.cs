// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (engine not available here).
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads the scenes the host registered and unloads them, each on a later frame.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>
        /// On a later frame: Single unloads the other scenes first; the scene's build runs, then
        /// Awake / OnEnable for its objects, then completed. Null for a scene never registered.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            if (!Engine.sceneBuilds.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            return new AsyncOperation(operation => Engine.BuildScene(sceneName, mode));
        }

        /// <summary>
        /// On a later frame the scene's objects are destroyed, except those kept by
        /// DontDestroyOnLoad. Null when no such scene is loaded.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            Scene scene = GetSceneByName(sceneName);
            return scene.isLoaded ? new AsyncOperation(operation => Engine.UnloadScene(scene)) : null;
        }

        public static Scene GetSceneByName(string name) => Engine.loadedScenes.Find(scene => scene.name == name);

        public static bool SetActiveScene(Scene scene)
        {
            if (scene.isLoaded)
            {
                Engine.activeScene = scene;
            }
            return scene.isLoaded;
        }
    }
}
