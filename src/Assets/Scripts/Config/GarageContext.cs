/*
 * StrangeIoC context for the garage scene. mapBindings pairs garage, car light, blinker, camera
 * target, garage camera, paint, decal and photo-effect views with their mediators. It then binds
 * the framework's START event to InitGarageCommand.
 */
using strange.extensions.context.impl;
using Assets.Scripts.Controller.Init;

namespace Assets.Scripts.Config
{
    public class GarageContext : MVCSContext
    {
        public GarageContext(UnityEngine.MonoBehaviour view) : base(view)
        {
        }

        public GarageContext(UnityEngine.MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();

            mediationBinder.Bind<Entity.Garage>().To<Entity.GarageMediator>();
            mediationBinder.Bind<Entity.CarLights>().To<Entity.CarLightsMediator>();
            mediationBinder.Bind<CarLightBlinker>().To<CarLightBlinkerMediator>();
            mediationBinder.Bind<View.Garage.CameraTargetSwapperView>().To<View.Garage.CameraTargetSwapperMediator>();
            // The same view-to-mediator pairing is bound in LevelContext, so this mediator runs in
            // both contexts.
            mediationBinder.Bind<VehicleColorController>().To<View.Car.VehicleColorControllerMediator>();
            mediationBinder.Bind<View.Garage.GarageCameraController>().To<View.Garage.GarageCameraMediator>();
            mediationBinder.Bind<PhotoEffectView>().To<PhotoEffectMediator>();
            mediationBinder.Bind<View.Car.VehicleDecalController>().To<View.Car.VehicleDecalMediator>();

            // Once() unbinds this command after its first run, so InitGarageCommand executes a
            // single time even if START is dispatched again.
            commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<InitGarageCommand>().Once();
        }
    }
}
