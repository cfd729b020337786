/*
 * When this ContextView wakes, it creates a RouteContext rooted at its own game object.
 */
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using JetBrains.Annotations;

namespace Assets.Scripts.Bootstrap
{
    public class RouteBootstrap : ContextView
    {
        [UsedImplicitly]
        void Awake()
        {
            context = new Config.RouteContext(this);
        }
    }
}
