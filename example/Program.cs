// The host's part (Unity is not here): starts the game as the Unity player would and runs its loop.
using System;
using System.Globalization;
using System.Linq;
using Assets.Scripts.Bootstrap;
using Assets.Scripts.Config;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using EVP;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Loads Main, runs the player loop for a span of simulated seconds (or until the game quits)
    /// and prints a closing line of the game's state.
    /// Arguments: [save folder] [seconds].
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var saveFolder = args.Length > 0 ? args[0] : null;
            var seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 5f;

            GameHost.Start(saveFolder);
            EngineHost.Step(1f / 30);
            Trace(typeof(GameEvent), typeof(ScreenEvent));
            EngineHost.Run(seconds, 1f / 30);

            Console.WriteLine(Report());
            Console.WriteLine(State());
            return 0;
        }

        public static T Get<T>()
        {
            return ((MVCSContext)UnityEngine.Object.FindObjectOfType<MainBootstrap>().context).injectionBinder.GetInstance<T>();
        }

        /// <summary>
        /// Prints each game and screen event the game dispatches from now on.
        /// </summary>
        private static void Trace(params Type[] eventTypes)
        {
            var dispatcher = Get<IEventDispatcher>();
            foreach (var value in eventTypes.SelectMany(type => System.Enum.GetValues(type).Cast<object>()))
            {
                dispatcher.AddListener(value, (IEvent payload) => Console.WriteLine(
                    "Event: " + payload.type.GetType().Name + "." + payload.type + (payload.data != null ? " " + payload.data : "")));
            }
        }

        /// <summary>
        /// The player, the save and the car as the start left them.
        /// </summary>
        private static string Report()
        {
            var playerModel = Get<IPlayerModel>();
            var settings = playerModel.Settings;
            var report = "Player: level " + playerModel.LastLevelIndex + ", coins " + playerModel.Coin + ", vehicles "
                + string.Join(",", playerModel.VehicleMap.Keys) + ", language " + settings.Language + ", quality "
                + QualitySettings.GetQualityLevel() + ", camera " + settings.CameraMode + ", bundle version " + GameConfig.BundleVersion
                + ", FirstLogin " + PlayerPrefs.GetString("FirstLogin") + ", save " + (PlayerPrefs.HasKey(Application.identifier) ? "stored" : "none");
            var vehicle = Get<IVehicleModel>().Vehicle;
            if (vehicle == null)
            {
                return report;
            }
            var controller = vehicle.GetComponent<VehicleController>();
            var wheel = vehicle.GetComponentsInChildren<WheelCollider>();
            var paint = vehicle.GetComponent<VehicleColorController>().colorMaterial;
            return report + System.Environment.NewLine + "Car: " + vehicle.name + ", max speed " + controller.maxSpeedForward + ", tire friction "
                + controller.tireFriction + ", " + wheel.Length + " wheels with mass " + wheel[0].mass + ", spring " + wheel[0].suspensionSpring.spring
                + ", damper " + wheel[0].suspensionSpring.damper + ", paint hue " + paint.GetFloat("_Hue") + " saturation "
                + paint.GetFloat("_Saturation") + " brightness " + paint.GetFloat("_Brightness");
        }

        /// <summary>
        /// One line: the current screen, the car under the garage or level, coins and level.
        /// </summary>
        public static string State()
        {
            var screenModel = Get<IScreenModel>();
            var vehicleModel = Get<IVehicleModel>();
            var playerModel = Get<IPlayerModel>();
            var levelModel = Get<ILevelModel>();
            var car = vehicleModel.Vehicle != null ? vehicleModel.Vehicle.name + " under " + vehicleModel.Vehicle.transform.parent.name : "none";
            return "State: screen " + screenModel.Current + ", car " + car + ", coins " + playerModel.Coin
                + ", level " + levelModel.CurrentLevelIndex + (EngineHost.QuitRequested ? ", quit" : "");
        }
    }
}
