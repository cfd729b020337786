/*
 * Checks the shipped configuration. The level start times are read. The vehicle defaults are
 * written as the single-line JSON the game ships and parse back to five named vehicles. The first
 * configuration is applied to a vehicle controller and its wheels.
 */
using System.IO;
using System.Linq;
using Assets.Scripts.Config;
using EVP;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests : GameTest
    {
        [Fact]
        public void ShippedConfigurationIsLoadedWrittenAndApplied()
        {
            Boot();
            Assert.Equal(new[] { 60f, 75f, 90f }, GameConfig.LevelTimes.Levels.Select(level => level.startTime));
            var path = Path.Combine(SaveFolder, "VehicleConfigurations.json");
            VehicleConfigurationTools.WriteDefaultValues(path);
            Assert.Single(File.ReadAllLines(path));
            Assert.Equal(GameConfig.VehicleConfsJson.Trim(), File.ReadAllText(path));
            Assert.Equal(new[] { "MonsterNew", "Carrier", "Truck", "Van", "Armored" }, VehicleConfigurationTools.ParseValues(File.ReadAllText(path)).Configurations.Select(entry => entry.VehicleName));
            var car = new GameObject();
            var wheels = new[] { car.AddComponent<WheelCollider>(), car.AddComponent<WheelCollider>() };
            foreach (var wheel in wheels)
            {
                // Zeroed friction curves make the asserted 0.4 and 0.75 come from the
                // configuration rather than from the wheel's own defaults, which hold the same
                // numbers.
                wheel.forwardFriction = wheel.sidewaysFriction = new WheelFrictionCurve();
            }
            VehicleConfigurationTools.ConfigureVehicle(car.AddComponent<VehicleController>(), wheels, GameConfig.VehicleConfs.Configurations[0]);
            Assert.Equal(2.5f, car.GetComponent<VehicleController>().tireFriction);
            foreach (var wheel in wheels)
            {
                var spring = wheel.suspensionSpring;
                // Each wheel must get mass 400, spring 18000, damper 3000 and target 0.5, plus the
                // two friction values of the first entry.
                Assert.Equal(new[] { 400f, 18000, 3000, 0.5f, 0.4f, 0.75f }, new[] { wheel.mass, spring.spring, spring.damper, spring.targetPosition, wheel.forwardFriction.extremumSlip, wheel.sidewaysFriction.asymptoteValue });
            }
        }
    }
}
