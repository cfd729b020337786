using Assets.Scripts.Config;
using JetBrains.Annotations;

namespace Assets.Scripts.Bootstrap
{
    /// <summary>
    /// Scene root for the garage context. It follows the same Awake pattern as MainBootstrap, using
    /// GarageContext.
    /// </summary>
    public class GarageBootstrap : ContextView
    {
        [UsedImplicitly]
        void Awake()
        {
            // Must be assigned in Awake so the context exists before child views register.
            context = new GarageContext(this);
        }
    }
}
