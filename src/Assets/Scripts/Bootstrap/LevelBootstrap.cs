using Assets.Scripts.Config;
using JetBrains.Annotations;

namespace Assets.Scripts.Bootstrap
{
    /// <summary>
    /// Scene root for the level context. It follows the same Awake pattern as MainBootstrap, using
    /// LevelContext.
    /// </summary>
    public class LevelBootstrap : ContextView
    {
        [UsedImplicitly]
        void Awake()
        {
            // Must be assigned in Awake so the context exists before child views register.
            context = new LevelContext(this);
        }
    }
}
