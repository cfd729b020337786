/*
 * StrangeIoC context for environment scenery. It pairs the fail-plane, fail-cloud and sky-cloud
 * generator and mover views with their mediators, and runs InitEnvironmentCommand when the context
 * starts.
 */
using strange.extensions.context.impl;
using strange.extensions.context.api;
using Assets.Scripts.Controller.Init;
using UnityEngine;

namespace Assets.Scripts.Config
{
    public class EnvironmentContext : MVCSContext
    {
        public EnvironmentContext(MonoBehaviour view) : base(view)
        {
        }

        public EnvironmentContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();

            mediationBinder.Bind<Entity.FailPlane>().To<Entity.FailPlaneMediator>();
            mediationBinder.Bind<FailCloudAnimationView>().To<FailCloudAnimationMediator>();
            mediationBinder.Bind<SkyCloudsGeneratorView>().To<SkyCloudsGeneratorMediator>();
            mediationBinder.Bind<SkyCloudsMoverView>().To<SkyCloudsMoverMediator>();
            
            // Unlike the START binding in GarageContext, this one is not marked Once().
            commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<InitEnvironmentCommand>();
        }
    }
}
