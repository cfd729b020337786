/*
 * Checks how a failed run ends on a playing level. The first failure counts, logs, stops the ghost
 * recording, saves and opens the fail screen with the icon and title of its type. An unused
 * checkpoint offers the continue panel instead, except when fuel ran out. Time running out first
 * pauses the game for a popup. The fail screen buttons lead on to their screens, and the fail
 * plane reacts only to the car while playing.
 */
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.View.End;
using Assets.Scripts.View.Menu;
using EVP;
using GhostCar;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FailTests : GameTest
    {
        [Fact]
        public void FailWhilePlayingEndsRunOnFailScreen()
        {
            PlayLevel();
            var ghost = Get<IVehicleModel>().Vehicle.GetComponent<GhostCarView>();
            var save = PlayerPrefs.GetString(Application.identifier);
            Dispatch(GameEvent.Failed, FailType.Stuck);
            // A second failure straight after must be ignored: FailCount stays 1 and the log keeps
            // the first reason, Stuck.
            Dispatch(GameEvent.Failed, FailType.Exploded);
            // Positions are counted before time runs, so an equal count after 0.2 s means the
            // ghost recorded nothing more once failed.
            var recorded = ghost.Positions.Count;
            Run(0.2f);
            var view = Object.FindObjectOfType<FailScreenView>();
            Assert.Equal(1, Get<IPlayerModel>().FailCount);
            Assert.Equal(GameState.Completed, Get<IGameModel>().State);
            Assert.Contains("LevelFail(level_id=1, reason=Stuck", Output.ToString());
            Assert.Equal(recorded, ghost.Positions.Count);
            Assert.True(ghost.Failed);
            // The failure must have changed the data saved under the Application.identifier key.
            Assert.NotEqual(save, PlayerPrefs.GetString(Application.identifier));
            Assert.Equal(GameElement.FailScreen, Get<IScreenModel>().Current);
            Assert.Equal("damagedIcon", view.Icon.sprite.name);
            Assert.Equal("Stuck!", view.TitleLabel.text);
        }

        [Theory]
        [InlineData(FailType.Exploded, true, GameElement.ContinuePanel, null)]
        [InlineData(FailType.Fuel, true, GameElement.FailScreen, "emptyTankIcon")]
        [InlineData(FailType.Exploded, false, GameElement.FailScreen, "explosionIcon")]
        public void FailOffersContinueOnlyForUnusedCheckpoint(FailType failType, bool checkPoint, GameElement screen, string icon)
        {
            PlayLevel();
            // A set LastCheckPoint means a checkpoint is available, and null means there is none.
            Get<IGameModel>().LastCheckPoint = checkPoint ? new GameObject("CheckPoint") : null;
            Dispatch(GameEvent.Failed, failType);
            Assert.Equal(screen, Get<IScreenModel>().Current);
            var view = Object.FindObjectOfType<FailScreenView>();
            // A fail screen view exists only when the fail screen opened, so the continue panel
            // case expects a null icon.
            Assert.Equal(icon, view == null ? null : view.Icon.sprite.name);
        }

        [Fact]
        public void TimeIsUpFirstAsksForTimeThenFails()
        {
            PlayLevel();
            object popup = null;
            Get<strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher>().AddListener(PopupEvents.ShowPopupRequest, evt => popup = evt.data);
            Dispatch(GameEvent.Failed, FailType.TimeisUp);
            Assert.Equal(Popups.TimeIsUp, popup);
            // Time is frozen and vehicle audio is off while the popup waits, and the HUD stays the
            // current screen.
            Assert.Equal(0, Time.timeScale);
            Assert.False(Get<IVehicleModel>().Vehicle.GetComponent<VehicleAudio>().enabled);
            Assert.Equal(GameElement.HudScreen, Get<IScreenModel>().Current);
            // Back in Playing, a second TimeisUp no longer asks and goes straight to the fail
            // screen.
            Get<IGameModel>().State = GameState.Playing;
            Dispatch(GameEvent.Failed, FailType.TimeisUp);
            Assert.Equal(GameElement.FailScreen, Get<IScreenModel>().Current);
        }

        [Theory]
        [InlineData("OnRetryClick", GameElement.HudScreen, "LevelRestart(")]
        [InlineData("OnUpgradeClick", GameElement.GarageScreen, "")]
        [InlineData("OnMenuMenuClick", GameElement.GarageScreen, "LevelQuitMainMenu(")]
        [InlineData("OnSettingsClick", GameElement.SettingsScreen, "")]
        public void FailScreenButtonsLeadOn(string button, GameElement screen, string logged)
        {
            PlayLevel();
            Dispatch(GameEvent.Failed, FailType.Stuck);
            // Buttons are called by name through reflection, so each row must name a public method
            // of FailScreenView.
            typeof(FailScreenView).GetMethod(button).Invoke(Object.FindObjectOfType<FailScreenView>(), null);
            Run(1);
            Assert.Equal(screen, Get<IScreenModel>().Current);
            // An empty expected string always matches, so only the retry and menu rows really
            // check the log.
            Assert.Contains(logged, Output.ToString());
            // Only the upgrade button leaves the garage shop on Upgrade; every other button
            // expects Car.
            Assert.Equal(button == "OnUpgradeClick" ? ShopType.Upgrade : ShopType.Car, Get<ISceneModel>().GarageShopType);
        }

        [Fact]
        public void FailPlaneEndsRunAsStuckOnlyForTheCarWhilePlaying()
        {
            PlayLevel();
            var plane = GameObject.Find("FailPlane");
            var car = Get<IVehicleModel>().Vehicle.GetComponent<Collider>();
            // A rock's collider must not fail the run, and the car entering during a pause must
            // leave the state at Pause.
            plane.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<SphereCollider>());
            Dispatch(GameEvent.Pause);
            plane.SendMessage("OnTriggerEnter", car);
            Assert.Equal(GameState.Pause, Get<IGameModel>().State);
            Dispatch(GameEvent.Resume);
            Assert.Equal(GameState.Playing, Get<IGameModel>().State);
            // Only the car entering while Playing ends the run as Stuck, and the fail screen shows
            // after 0.2 s.
            plane.SendMessage("OnTriggerEnter", car);
            Assert.Equal(FailType.Stuck, Get<IGameModel>().FailType);
            Run(0.2f);
            Assert.Equal(GameElement.FailScreen, Get<IScreenModel>().Current);
        }
    }
}
