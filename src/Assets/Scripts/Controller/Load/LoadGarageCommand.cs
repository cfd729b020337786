/*
 * Opens the garage with the shop type from the event data, or Car when there is none. When the
 * garage scene is already loaded it only switches screens; otherwise it resets the scene and game
 * state and loads the Garage scene into the middle layer, clearing the background layer.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.Service.Ad.Interfaces;
using Assets.Scripts.Service.TradPlus;
using Assets.Scripts.View.Menu;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Scripts.Controller.Load
{
    public class LoadGarageCommand : EventCommand
    {
        [Inject]
        public ISceneModel sceneModel { get; set; }
        [Inject]
        public IGameModel gameModel { get; set; }

        public override void Execute()
        {
            dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.LoadingScreen);
            
            if (evt.data!=null)
            {
               // The cast throws unless the data is a boxed ShopType.
               sceneModel.GarageShopType =(ShopType)evt.data;
            }
            else
            {
                sceneModel.GarageShopType = ShopType.Car;
            }

            if (sceneModel.GarageLoaded)
            {
                dispatcher.Dispatch(ScreenEvent.ChangeScreen, GameElement.GarageScreen);
                return;
            }

            sceneModel.CarLoaded = false;
            sceneModel.EnvironmentLoaded = false;
            // An empty LastEnvironment makes the next LoadLevelCommand load the level's
            // environment again.
            sceneModel.LastEnvironment = string.Empty;
            gameModel.State = GameState.NotStarted;
            gameModel.LastCheckPoint = null;
            gameModel.CheckPointUsed = false;
            sceneModel.LoadScene("Garage", SceneLayer.Middle);
            sceneModel.Clear(SceneLayer.Background);
        }
    }
}
