/*
 * Checks that Restart deletes the stored save at once and, after loading, rebuilds a fresh player
 * with the starting values and shows the garage.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RestartTests : GameTest
    {
        [Fact]
        public void RestartWipesSaveAndReturnsANewPlayerToGarage()
        {
            Boot();
            var player = Get<IPlayerModel>();
            player.Coin = 999;
            player.LastLevelIndex = 4;
            player.AddVehicle(new VehicleStateVo(3));
            Dispatch(GameEvent.SaveGame);

            Dispatch(GameEvent.Restart);
            Assert.Equal(GameElement.LoadingScreen, Get<IScreenModel>().Current);
            // The save key is gone right after dispatch, before the loading finishes.
            Assert.False(PlayerPrefs.HasKey(Application.identifier));

            // After Run(2) the player reached through the earlier reference has been reset in
            // place: level 1, starting coins, only vehicle 1.
            Run(2);
            Assert.Equal(1, player.LastLevelIndex);
            Assert.Equal(GameConfig.InitCoinAmount, player.Coin);
            Assert.Equal(new[] { 1 }, player.VehicleMap.Keys);
            Assert.Equal(1, Get<ILevelModel>().CurrentLevelIndex);
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);
        }
    }
}
