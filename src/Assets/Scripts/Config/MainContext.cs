/*
 * Builds the main scene's root context: mapBindings registers one shared instance of each model
 * and service, reads the game configuration, attaches mediators to the main canvas views and maps
 * events to commands. START runs the shader, item and auth commands, and later events such as
 * LoggedIn, DataLoaded, LoadLevel and SaveGame drive the rest of start-up, loading and saving.
 * Program reads these singletons back through injectionBinder.GetInstance.
 */
using Assets.Scripts.Controller.Ad;
using Assets.Scripts.Controller.Base;
using Assets.Scripts.Controller.Game;
using Assets.Scripts.Controller.Init;
using Assets.Scripts.Controller.Load;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Reward;
using Assets.Scripts.Service.Ad.Interfaces;
using Assets.Scripts.Service.BackEnd;
using Assets.Scripts.Service.NetConnection;
using Assets.Scripts.Service.Share;
using Assets.Scripts.Service.TradPlus;
using Assets.Scripts.View.Base;
using Assets.Scripts.View.End;
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// Root context of the main scene: models and services for every scene, the start-up, load and
    /// save commands, and the screens of the main canvas.
    /// </summary>
    public class MainContext : MVCSContext
    {
        public MainContext(UnityEngine.MonoBehaviour view) : base(view)
        {
        }

        protected override void mapBindings()
        {
            // The base bindings are mapped first, and the project's bindings below are added on
            // top of them.
            base.mapBindings();

            // ToSingleton makes each interface resolve to one shared instance, so every command
            // and mediator injected with IPlayerModel, for example, sees the same player state.
            injectionBinder.Bind<IPlayerModel>().To<PlayerModel>().ToSingleton();
            injectionBinder.Bind<IGameModel>().To<GameModel>().ToSingleton();
            injectionBinder.Bind<IScreenModel>().To<ScreenModel>().ToSingleton();
            injectionBinder.Bind<IVehicleModel>().To<VehicleModel>().ToSingleton();
            injectionBinder.Bind<ISceneModel>().To<SceneModel>().ToSingleton();
            injectionBinder.Bind<ILevelModel>().To<LevelModel>().ToSingleton();
            injectionBinder.Bind<IRewardModel>().To<RewardModel>().ToSingleton();
            injectionBinder.Bind<IBackEndService>().To<BackEndService>().ToSingleton();
            injectionBinder.Bind<IAdService>().To<AdService>().ToSingleton();
            injectionBinder.Bind<INetConnectionService>().To<NetConnectionService>().ToSingleton();
            injectionBinder.Bind<IShareService>().To<ShareService>().ToSingleton();
            injectionBinder.Bind<IApplicationLogger>().To<ApplicationLogger>().ToSingleton();

            // The configuration is read before START, so the start-up commands find it.
            GameConfig.LoadDefaultValues();
            GameConfig.LoadXMLValues();

            // Each view of the main canvas, the HUD and the panels gets its mediator when it
            // appears in this context.
            mediationBinder.Bind<FailScreenView>().To<FailScreenMediator>();
            mediationBinder.Bind<SuccessScreenView>().To<SuccessScreenMediator>();
            mediationBinder.Bind<ScreenManagerView>().To<ScreenManagerMediator>();
            mediationBinder.Bind<PanelView>().To<PanelMediator>();
            mediationBinder.Bind<ButtonSteeringView>().To<ButtonSteeringMediator>();
            mediationBinder.Bind<CoinParticlesControllerView>().To<CoinParticlesControllerMediator>();
            mediationBinder.Bind<CollectibleVfxView>().To<CollectibleVfxMediator>();

            // START runs these three commands in the order listed: shaders first, then items, then
            // authentication.
            commandBinder.Bind(ContextEvent.START).To<LoadShadersCommand>().To<LoadItemsCommand>().To<AuthCommand>();
            commandBinder.Bind(GameEvent.LoggedIn).To<LoggedInCommand>();
            // DataLoaded runs LoadDataCommand before InitMainCommand in the same dispatch.
            commandBinder.Bind(GameEvent.DataLoaded).To<LoadDataCommand>().To<InitMainCommand>();
            commandBinder.Bind(GameEvent.SaveGame).To<SaveCommand>();
            commandBinder.Bind(GameEvent.CheckCamera).To<CheckCameraCommand>();
            commandBinder.Bind(GameEvent.LoadAllCars).To<LoadAllCarsCommand>();
            commandBinder.Bind(GameEvent.LoadCar).To<LoadCarCommand>();
            commandBinder.Bind(GameEvent.LoadGarage).To<LoadGarageCommand>();
            commandBinder.Bind(GameEvent.LoadLevel).To<LoadLevelCommand>();
            // Every loader dispatches one of these; StartLevelCommand waits until all are loaded.
            commandBinder.Bind(GameEvent.StartLevel).To<StartLevelCommand>();
            commandBinder.Bind(GameEvent.CarLoaded).To<StartLevelCommand>();
            commandBinder.Bind(GameEvent.Quit).To<QuitCommand>();
            commandBinder.Bind(GameEvent.Restart).To<RestartCommand>();
            commandBinder.Bind(GameEvent.ShowRewardedAd).To<ShowRewardedAdCommand>();
            // AdClosed comes from AdEvent, not GameEvent, and is bound here alongside the game
            // events.
            commandBinder.Bind(AdEvent.AdClosed).To<AdClosedCommand>();
            commandBinder.Bind(GameEvent.ChangeColor).To<ChangeColorCommand>();
        }
    }
}
