/*
 * Checks the save format and its loading. A save is a BinaryFormatter-serialized PlayerModel,
 * Base64-encoded and stored in PlayerPrefs under Application.identifier. VersionUpdater reads it
 * when Start runs; ReadWithVersionUpdater creates one directly, so tests can call it without a
 * full boot. It refuses serialized types outside the game, moves a save from the legacy key to the
 * current key, and the loaded player survives a new Boot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SaveTests : GameTest
    {
        [Fact]
        public void SaveGameStoresPlayerThatSurvivesRestart()
        {
            Boot();
            Get<IPlayerModel>().Coin = 777;
            Dispatch(GameEvent.SaveGame);
            var stream = new MemoryStream(Convert.FromBase64String(PlayerPrefs.GetString(Application.identifier)));
            // Decoding the stored string by hand proves the exact format: Base64 around a
            // serialized PlayerModel.
            Assert.Equal(777, ((PlayerModel)new BinaryFormatter().Deserialize(stream)).Coin);
            ReadWithVersionUpdater();

            Boot();
            Assert.Equal(777, Get<IPlayerModel>().Coin);
        }

        [Theory]
        [InlineData(typeof(Dictionary<int, VehicleStateVo>), false)]
        [InlineData(typeof(StringBuilder), true)]
        [InlineData(typeof(List<StringBuilder>), true)]
        public void VersionUpdaterRefusesTypesOutsideGameAndGenericCollections(Type savedType, bool refused)
        {
            EngineHost.PersistentDataPath = SaveFolder;
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, Activator.CreateInstance(savedType));
            PlayerPrefs.SetString(Application.identifier, Convert.ToBase64String(stream.ToArray()));

            var exception = Record.Exception(() => ReadWithVersionUpdater());
            // A game dictionary of vehicle states loads without exception; StringBuilder, alone or
            // inside a List, must throw SerializationException.
            Assert.Equal(refused ? typeof(SerializationException) : null, exception == null ? null : exception.GetType());
        }

        [Fact]
        public void SaveUnderOldKeyIsMovedOnceThenGone()
        {
            Boot();
            Get<IPlayerModel>().Coin = 321;
            Dispatch(GameEvent.SaveGame);
            // Moves the save to the legacy key and deletes the current one, so the next Boot finds
            // only the legacy copy.
            PlayerPrefs.SetString("hillClimbRaceSave", PlayerPrefs.GetString(Application.identifier));
            PlayerPrefs.DeleteKey(Application.identifier);

            Boot();
            Assert.Equal(321, Get<IPlayerModel>().Coin);
            Assert.True(PlayerPrefs.HasKey(Application.identifier));
            // After loading, the save sits under the current key and the legacy key has been
            // deleted.
            Assert.False(PlayerPrefs.HasKey("hillClimbRaceSave"));
        }

        private static void ReadWithVersionUpdater()
        {
            var updater = EngineHost.CreateAsset("VersionUpdater");
            updater.AddComponent<VersionUpdater>();
            // Start is sent as a message so VersionUpdater reads the save now instead of waiting
            // for the engine's first frame.
            updater.SendMessage("Start");
        }
    }
}
