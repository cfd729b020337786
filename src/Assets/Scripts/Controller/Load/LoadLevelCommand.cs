/*
 * Shows the loading screen and, unless a level load is already running, loads LevelScene into the
 * middle layer and, when the level's environment differs from the last one, that environment into
 * the background layer. The LevelLoading flag blocks overlapping calls and is cleared by
 * OnSceneLoaded, which both loads use as their callback.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Service;
using Assets.Scripts.Service.TradPlus;
using Assets.Scripts.View.Game;
using EVP;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Load
{
    public class LoadLevelCommand : EventCommand
    {
        [Inject]
        public ILevelModel levelModel { get; set; }
        [Inject]
        public ISceneModel sceneModel { get; set; }
        [Inject]
        public IGameModel gameModel { get; set; }
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public IPlayerModel playerModel { get; set; }
        [Inject]
        public IScreenModel screenModel { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.LoadingScreen);
            if (sceneModel.LevelLoading)
            {
                return;
            }
            sceneModel.LevelLoading = true;
            screenModel.LoadLevel = false;
            Camera.main.gameObject.GetComponent<FailCameraController>().DestroyRewindEffect();
            sceneModel.LoadScene("LevelScene", SceneLayer.Middle, true, OnSceneLoaded);
            gameModel.State = GameState.Ready;

            // LastEnvironment is updated right away, so consecutive levels sharing an environment
            // reuse it; LoadGarageCommand empties it to force a reload.
            if (sceneModel.LastEnvironment != levelModel.CurrentLevel.Enviroment)
            {
                sceneModel.EnvironmentLoaded = false;
                sceneModel.LoadScene(levelModel.CurrentLevel.Enviroment, SceneLayer.Background, false,OnSceneLoaded);
                sceneModel.LastEnvironment = levelModel.CurrentLevel.Enviroment;
            }
        }

        private void OnSceneLoaded()
        {

            sceneModel.LevelLoading = false;
            gameModel.State = GameState.Ready;
        }
    }
}
