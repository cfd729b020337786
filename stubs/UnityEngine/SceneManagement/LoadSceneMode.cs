// Stand-in for Unity's UnityEngine.SceneManagement.LoadSceneMode (engine not available here).
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Whether a load replaces the loaded scenes or adds to them.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
        Additive
    }
}
