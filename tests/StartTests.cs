/*
 * Checks the first boot and later boots. A first run seeds the player, records a first-login date,
 * stores the bundle version and puts vehicle 1 in the garage with its configured parts. A later
 * boot restores the saved player and settings. It also logs how many days have passed since the
 * first login, and that count must not change when the culture used for date text changes.
 */
using System;
using System.Globalization;
using System.Linq;
using Assets.Scripts.Config;
using Assets.Scripts.Entity;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using EVP;
using SmartLocalization;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void FirstRunSeedsPlayerAndStandsVehicleOneInGarage()
        {
            // BundleVersion is reset so the test can see Boot write it from Application.version.
            GameConfig.BundleVersion = 0;
            Boot();
            var player = Get<IPlayerModel>();
            Assert.Equal(1, player.LastLevelIndex);
            Assert.Equal(GameConfig.InitCoinAmount, player.Coin);
            Assert.Equal(new[] { 1 }, player.VehicleMap.Keys);
            Assert.True(PlayerPrefs.HasKey("FirstLogin"));
            // The stored bundle version is the second dot-separated part of the app version; for
            // "1.7.3" it is 7.
            Assert.Equal(int.Parse(Application.version.Split('.')[1]), GameConfig.BundleVersion);
            var vehicleModel = Get<IVehicleModel>();
            Assert.Equal(5, vehicleModel.BundleMap.Count);
            Assert.Equal(GameElement.GarageScreen, Get<IScreenModel>().Current);

            var car = vehicleModel.Vehicle;
            Assert.NotNull(car.transform.parent.GetComponent<Garage>());
            // Instantiate appends "(Clone)" to the prefab name, which is how the spawned car is
            // matched to its config entry.
            var info = GameConfig.VehicleConfs.Configurations.Single(entry => car.name == entry.VehicleName + "(Clone)");
            Assert.Equal(info.InternalConf.maxSpeedForward, car.GetComponent<VehicleController>().maxSpeedForward);
            var wheels = car.GetComponentsInChildren<WheelCollider>();
            Assert.Equal(4, wheels.Length);
            Assert.All(wheels, wheel => Assert.Equal(info.WheelConf.SuspensionSpring, wheel.suspensionSpring.spring));
            var paint = car.GetComponent<VehicleColorController>();
            // The paint material's _Brightness must match the controller's default color, so the
            // color is applied when the car spawns.
            Assert.Equal(paint.defaultColor.brightness, paint.colorMaterial.GetFloat("_Brightness"));
        }

        [Fact]
        public void SecondRunRestoresSaveAndLogsDaysSinceFirstLogin()
        {
            Boot();
            var player = Get<IPlayerModel>();
            player.Coin = 4321;
            player.LastLevelIndex = 3;
            player.AddVehicle(new VehicleStateVo(2));
            player.Settings.Language = "de";
            player.Settings.Quality = 2;
            player.Settings.CameraMode = CameraMode.Top;
            Dispatch(GameEvent.SaveGame);
            // Moves the first-login date three days back, written as culture-dependent short date
            // text, so the next boot should log days=3.
            PlayerPrefs.SetString("FirstLogin", DateTime.Today.AddDays(-3).ToShortDateString());

            Boot();
            player = Get<IPlayerModel>();
            Assert.Equal(4321, player.Coin);
            Assert.Equal(3, Get<ILevelModel>().CurrentLevelIndex);
            Assert.Equal(new[] { 1, 2 }, player.VehicleMap.Keys);
            // The saved "de" language is active, so the CancelButton text resolves to its German
            // string.
            Assert.Equal("Abbrechen", LanguageManager.Instance.GetTextValue("CancelButton"));
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            Assert.Equal(CameraMode.Top, Get<IVehicleModel>().CameraMode);
            Assert.Contains("[Analytics] RetentionConversion(days=3)", Output.ToString());
        }

        [Fact]
        public void DaysSinceFirstLoginReadTheSameAfterARegionChange()
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // The first boot writes the first-login date under fr-FR, which puts the day
                // before the month; the second boot reads it under en-US, which puts the month
                // first.
                CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
                Boot();
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                Boot();
            }
            finally
            {
                // Restores the culture even on failure so later tests do not run under a changed
                // region.
                CultureInfo.CurrentCulture = culture;
            }
            // days=0 means the date written under one culture still reads back as today under the
            // other.
            Assert.Contains("[Analytics] RetentionConversion(days=0)", Output.ToString());
        }
    }
}
