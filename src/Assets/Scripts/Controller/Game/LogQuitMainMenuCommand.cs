/*
 * Sends the quit-to-main-menu record through the injected logger, built from the last result, the
 * current vehicle's id, the elapsed game time, the level's collectable coin count and the
 * controller type.
 */
using Assets.Scripts.Model;
using strange.extensions.command.impl;

namespace Assets.Scripts.Controller.Game
{
    /// <summary>
    /// Logs leaving a level for the main menu with the run's figures, as FailedCommand logs LevelFail.
    /// </summary>
    public class LogQuitMainMenuCommand : EventCommand
    {
        [Inject] public IVehicleModel vehicleModel { get; set; }
        [Inject] public IGameModel gameModel { get; set; }
        [Inject] public IPlayerModel playerModel { get; set; }
        [Inject] public ILevelModel levelModel { get; set; }
        [Inject] public IApplicationLogger applicationLogger { get; set; }

        public override void Execute()
        {
            // LastResult.Index counts from 1, so the level's coin count is read from
            // LevelList[Index - 1], for example entry 0 for level 1. The two zeros are fixed
            // values.
            applicationLogger.LevelQuitMainMenu(gameModel.LastResult.Index, vehicleModel.CurrentVehicle.Id, gameModel.CurrentTime, levelModel.LevelList[gameModel.LastResult.Index - 1].CollectableCoinCount, gameModel.LastResult.CollectedCoin, gameModel.LastResult.CollectedTimer, 0, 0, playerModel.Settings.ControllerType.ToString());
        }
    }
}
