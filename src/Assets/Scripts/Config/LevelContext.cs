/*
 * StrangeIoC context for a playable level. mapBindings first pairs each level view type, such as
 * road, coins, finish point, checkpoints, pickups, hazards, effects, lighting quality, the data
 * manager and a ghost car, with its mediator. It then maps level-flow GameEvents to commands:
 * pause and resume, retry, fail, success and checkpoint, camera switching, and restart and quit
 * logging. Views reach these commands by dispatching the matching GameEvent on the context
 * dispatcher. The base call runs before any of this.
 */
using strange.extensions.context.impl;
using Assets.Scripts.Entity;
using Assets.Scripts.Controller.Game;
using Assets.Scripts.Controller.Init;
using Assets.Scripts.Event;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Assets.Scripts.Service;
using Assets.Scripts.Model;

namespace Assets.Scripts.Config
{
    public class LevelContext : MVCSContext
    {
        public LevelContext(UnityEngine.MonoBehaviour view) : base(view)
        {
        }

        public LevelContext(UnityEngine.MonoBehaviour view, strange.extensions.context.api.ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            base.mapBindings();

            mediationBinder.Bind<LevelView>().To<LevelMediator>();
            mediationBinder.Bind<FinishPoint>().To<FinishPointMediator>();
            // CoinView and DropCoinView are both bound through the EventView abstraction to the
            // same CoinMediator, so that mediator receives either view typed as EventView and must
            // rely only on what EventView offers.
            mediationBinder.Bind<CoinView>().ToAbstraction<strange.extensions.mediation.impl.EventView>().To<CoinMediator>();
            mediationBinder.Bind<DropCoinView>().ToAbstraction<strange.extensions.mediation.impl.EventView>().To<CoinMediator>();
            mediationBinder.Bind<Road>().To<RoadMediator>();
            mediationBinder.Bind<CarLights>().To<CarLightsMediator>();
            mediationBinder.Bind<BalloonMark>().To<BalloonMarkMediator>();
            mediationBinder.Bind<VehicleColorController>().To<View.Car.VehicleColorControllerMediator>();
            // View and mediator here are nested types inside LevelDataManager.
            mediationBinder.Bind<LevelDataManager.LevelDataManagerView>().To<LevelDataManager.LevelDataManagerMediator>();
            mediationBinder.Bind<FailPlane>().To<FailPlaneMediator>();
            mediationBinder.Bind<FailCloudAnimationView>().To<FailCloudAnimationMediator>();
            mediationBinder.Bind<VehicleDriftManipulatorView>().To<VehicleDriftManipulatorMediator>();
            mediationBinder.Bind<TimerPickUpView>().To<TimerPickUpMediator>();
            mediationBinder.Bind<CheckPointViewView>().To<CheckPointViewMediator>();
            mediationBinder.Bind<BoxEffectView>().To<BoxEffectMediator>();
            mediationBinder.Bind<RockFallView>().To<RockFallMediator>();
            mediationBinder.Bind<CoinControllerView>().To<CoinControllerMediator>();
            mediationBinder.Bind<AcceleratorRoadView>().To<AcceleratorRoadMediator>();
            mediationBinder.Bind<FixItemView>().To<FixItemMediator>();
            mediationBinder.Bind<CarExhaustControllerView>().To<CarExhaustControllerMediator>();
            mediationBinder.Bind<LightQualityController>().To<LightQualityControllerMediator>();
            mediationBinder.Bind<TransitTimeRegistryView>().To<TransitTimeRegistryMediator>();
            mediationBinder.Bind<FragileObject>().To<FragileObjectMediator>();
            mediationBinder.Bind<VehicleExplosionView>().To<VehicleExplosionMediator>();
            // In this context, GhostCarView is mediated by GhostCarTestingMediator.
            mediationBinder.Bind<GhostCar.GhostCarView>().To<GhostCar.GhostCarTestingMediator>();

            // Not marked Once(), unlike the garage START binding, so each START dispatch runs
            // InitLevelCommand again.
            commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<InitLevelCommand>();

            // Each of the following bindings maps one GameEvent to one command. Dispatching that
            // event through the context dispatcher runs the command.
            commandBinder.Bind(GameEvent.Pause).To<PauseCommand>();
            commandBinder.Bind(GameEvent.Resume).To<ResumeCommand>();

            commandBinder.Bind(GameEvent.Retry).To<RetryCommand>();
            commandBinder.Bind(GameEvent.Failed).To<FailedCommand>();
            commandBinder.Bind(GameEvent.Success).To<SuccessCommand>();
            commandBinder.Bind(GameEvent.CheckPoint).To<CheckPointCommand>();

            // ChangeCamera and SetReverseCamera are separate events with separate commands.
            commandBinder.Bind(GameEvent.ChangeCamera).To<ChangeCameraCommand>();
            commandBinder.Bind(GameEvent.SetReverseCamera).To<SetReverseCameraCommand>();

            commandBinder.Bind(GameEvent.LogLevelRestartCommand).To<LogLevelRestartCommand>();
            commandBinder.Bind(GameEvent.LogQuitMainMenu).To<LogQuitMainMenuCommand>();
        }
    }
}
