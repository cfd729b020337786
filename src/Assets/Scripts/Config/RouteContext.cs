using strange.extensions.context.impl;
using Assets.Scripts.Controller.Init;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// Context for the route scene: its start shows the level screen.
    /// </summary>
    public class RouteContext : MVCSContext
    {
        public RouteContext(UnityEngine.MonoBehaviour view) : base(view)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();

            commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<InitRouteCommand>();
        }
    }
}
