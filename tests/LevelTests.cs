/*
 * Drives the level flow end to end through dispatched game events and checks screens, time scale,
 * vehicle placement, saving and analytics output. Each test starts from Boot or PlayLevel, then
 * alternates Dispatch with Run before asserting on models fetched through Get. Pickups,
 * checkpoints and the finish are set off by sending OnTriggerEnter with the vehicle's collider, so
 * the level objects' own trigger handlers do the work.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using EVP;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LevelTests : GameTest
    {
        [Fact]
        public void LoadLevelIgnoresSecondLoadAndStartsPlayAtStartPoint()
        {
            Boot();
            Dispatch(GameEvent.LoadLevel);
            Assert.Equal(GameElement.LoadingScreen, Get<IScreenModel>().Current);
            // A second LoadLevel while the loading screen is up must be ignored; the log check
            // below proves this.
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            var vehicle = Get<IVehicleModel>().Vehicle.transform;
            // Splitting the log on the LevelStart marker gives a length of one more than its
            // count, so 2 means exactly one level start was logged.
            Assert.Equal(2, Output.ToString().Split(new[] { "LevelStart(level_id=1, type=FirstTime" }, System.StringSplitOptions.None).Length);
            // With no checkpoint set, the vehicle is placed at the level's start point, (0, 1, 0).
            Assert.Equal(new Vector3(0, 1, 0), vehicle.position);
            Assert.Equal(GameElement.HudScreen, Get<IScreenModel>().Current);
            Assert.True(Get<IGameModel>().CurrentTime > 0);
        }

        [Fact]
        public void ReplayKeepsUnchangedEnvironment()
        {
            PlayLevel();
            var environment = GameObject.Find("Desert");
            // Setting LastLevelIndex to 2 makes the reload of level 1 log as a replay rather than
            // a first play.
            Get<IPlayerModel>().LastLevelIndex = 2;
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            Assert.Contains("type=Replay", Output.ToString());
            // The same Desert instance must still exist, so a replay reuses the loaded environment
            // instead of rebuilding it.
            Assert.Same(environment, GameObject.Find("Desert"));
        }

        [Fact]
        public void CheckpointStartCountsDownBeforePlay()
        {
            Boot();
            var checkPoint = new GameObject("CheckPoint");
            // DontDestroyOnLoad keeps the checkpoint alive through the level scene load, so
            // LastCheckPoint still points at a live object.
            Object.DontDestroyOnLoad(checkPoint);
            checkPoint.transform.position = new Vector3(5, 0, 5);
            Get<IGameModel>().LastCheckPoint = checkPoint;
            Dispatch(GameEvent.LoadLevel);
            Run(0.5f);
            var vehicle = Get<IVehicleModel>().Vehicle;
            Assert.Equal(checkPoint.transform.position, vehicle.transform.position);
            // Time is frozen while the countdown runs after a checkpoint start.
            Assert.Equal(0, Time.timeScale);
            Run(2.3f);
            // After 2.8 s of Run in total, the countdown has not yet handed over to play.
            Assert.NotEqual(GameState.Playing, Get<IGameModel>().State);
            Run(0.5f);
            Assert.Equal(1, Time.timeScale);
            // By 3.3 s in total the countdown has ended, time runs again and the vehicle
            // controller is enabled.
            Assert.Equal(GameState.Playing, Get<IGameModel>().State);
            Assert.True(vehicle.GetComponent<VehicleController>().enabled);
        }

        [Fact]
        public void PauseStopsAndSavesThenResumePlays()
        {
            PlayLevel();
            var audio = Get<IVehicleModel>().Vehicle.GetComponent<VehicleAudio>();
            // The save is read before Coin++, so a changed PlayerPrefs value after Pause proves
            // that pausing wrote a new save.
            var save = PlayerPrefs.GetString(Application.identifier);
            Get<IPlayerModel>().Coin++;
            Dispatch(GameEvent.Pause);
            Assert.Equal(GameState.Pause, Get<IGameModel>().State);
            Assert.Equal(0, Time.timeScale);
            Assert.False(audio.enabled);
            Assert.Equal(GameElement.PauseScreen, Get<IScreenModel>().Current);
            Assert.NotEqual(save, PlayerPrefs.GetString(Application.identifier));
            Dispatch(GameEvent.Resume);
            Assert.Equal(GameElement.HudScreen, Get<IScreenModel>().Current);
            Assert.Equal(GameState.Playing, Get<IGameModel>().State);
            Assert.Equal(1, Time.timeScale);
            Assert.True(audio.enabled);
            Run(0.1f);
            GameObject.Find("Coin").SendMessage("OnTriggerEnter", Get<IVehicleModel>().Vehicle.GetComponent<Collider>());
            // The coin is only counted some time after its trigger, so Run(1) must come before
            // LastResult is read.
            Run(1);
            Assert.Equal(1, Get<IGameModel>().LastResult.CollectedCoin);
        }

        [Fact]
        public void CheckPointPutsCarBackWithItsRemainingTime()
        {
            PlayLevel();
            Run(1);
            var gameModel = Get<IGameModel>();
            var elapsed = gameModel.CurrentTime;
            gameModel.LastCheckPoint = new GameObject("CheckPoint");
            gameModel.LastCheckPoint.transform.position = new Vector3(5, 0, 5);
            // The checkpoint event must copy CheckPointTimeRemaining into RemainingTime while
            // leaving CurrentTime as it was.
            gameModel.CheckPointTimeRemaining = 12;
            Dispatch(GameEvent.CheckPoint);
            Assert.Equal(new Vector3(5, 0, 5), Get<IVehicleModel>().Vehicle.transform.position);
            Assert.Equal(12, gameModel.RemainingTime);
            Assert.True(elapsed >= 1);
            Assert.Equal(elapsed, gameModel.CurrentTime);
            // Time is frozen again after the car is moved back, as with a checkpoint start.
            Assert.Equal(0, Time.timeScale);
        }

        [Fact]
        public void DrivingThroughLevelObjectsCollectsKeepsCheckpointAndFinishesOnce()
        {
            PlayLevel();
            var gameModel = Get<IGameModel>();
            var playerModel = Get<IPlayerModel>();
            var car = Get<IVehicleModel>().Vehicle.GetComponent<Collider>();
            var coin = GameObject.Find("Coin");
            var fixItem = GameObject.Find("FixItem");
            var checkPoint = GameObject.Find("CheckPoint");
            var finish = GameObject.Find("FinishPoint");
            coin.SendMessage("OnTriggerEnter", car);
            coin.SendMessage("OnTriggerEnter", car);
            // Three coin triggers in total (Coin twice, DropCoin once) must end with CollectedCoin
            // at 2 after the delay below.
            GameObject.Find("DropCoin").SendMessage("OnTriggerEnter", car);
            fixItem.SendMessage("OnTriggerEnter", car);
            var remaining = gameModel.RemainingTime;
            GameObject.Find("TimerPickUp").SendMessage("OnTriggerEnter", car);
            // A timer pickup adds exactly GameConfig.CollectTimerValue to the remaining time.
            Assert.Equal(remaining + GameConfig.CollectTimerValue, gameModel.RemainingTime);
            checkPoint.SendMessage("OnTriggerEnter", car);
            Assert.Same(checkPoint, gameModel.LastCheckPoint);
            // Passing a checkpoint stores it and snapshots the remaining time at that moment.
            Assert.Equal(gameModel.RemainingTime, gameModel.CheckPointTimeRemaining);
            Run(1);
            Assert.Equal(2, gameModel.LastResult.CollectedCoin);
            Assert.False(fixItem.activeSelf);
            // Collecting the fix item hides it and starts its effect.
            Assert.True(Object.FindObjectOfType<CollectibleVfxView>().FixItemVfx.isPlaying);
            finish.SendMessage("OnTriggerEnter", car);
            Assert.Equal(GameElement.SuccessScreen, Get<IScreenModel>().Current);
            Assert.Equal(1, gameModel.LastResult.CollectedTimer);
            var time = gameModel.CurrentTime;
            var coins = playerModel.Coin;
            Run(1);
            // Crossing the finish a second time, 1 s later, must neither advance the clock nor pay
            // coins again.
            finish.SendMessage("OnTriggerEnter", car);
            Assert.Equal(time, gameModel.CurrentTime);
            Assert.Equal(coins, playerModel.Coin);
        }
    }
}
