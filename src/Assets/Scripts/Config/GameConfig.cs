/*
 * Game-wide settings held in mutable static fields: tuning values with inline defaults, plus
 * level-time and vehicle data loaded from Resources. LoadDefaultValues must run first, because it
 * reads the LevelTimes text into LevelTimesString and parses the VehicleConfigurations text into
 * VehicleConfs. LoadXMLValues then deserializes that string into LevelTimes. InitCoinAmount,
 * StarCoinMultiplier and Level1–Level10 have no initializer here, so they stay zero or null until
 * something assigns them.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace Assets.Scripts.Config
{
    public static class GameConfig
    {
        #region STATIC
        public const string PlayerTag = "Player";
        public static int InitCoinAmount;
        public static string LevelTimesString;
        public static LevelTimes LevelTimes;
        public static string VehicleConfsJson;
        public static VehicleConfigurations VehicleConfs;
        public static string Level1;
        public static string Level2;
        public static string Level3;
        public static string Level4;
        public static string Level5;
        public static string Level6;
        public static string Level7;
        public static string Level8;
        public static string Level9;
        public static string Level10;

        /// <summary>
        /// Only code in the same assembly can set this, and it reads 0 until that happens.
        /// </summary>
        public static int StarCoinMultiplier { get; internal set; }
        #endregion

        public static float FuelPrice = 150f;

        public static float AccelerometerSensitivity = 0.7f;
        public static float SteerRestoreSpeed = 0.2f;
        public static float SteerMaxAngle = 120;
        public static float TireSteeringMaxAngle = 24;
        public static float TireMaxAngle = 38;

        public static float CameraOrbitSpeed = 6;

        public static int CarRepairPrice = 300;

        // in seconds
        public static int InterstitialAdDuration = 60;
        public static int RewardedAdDuration = 120;

        public static double StuckTime = 10;

        public static int CoinMultiplierPerStar = 2;
        public static float TimerCreationTreshold = 7;
        public static float TimerCreatingPlayerTolerancePercent = 30;

        public static float Star3TimePercent = 10;
        public static float Star2TimePercent = 30;
        public static float Star1TimePercent = 50;

        public static long CoinIncreaseStepByLevel = 15;
        public static int LevelBaseCoin = 100;

        public static int UpgradeAdviceAfterFailCount = 4;
        public static int ShowRateUsPanelAfterEveryLevel = 10;

        public static int DefaultControllerType = 4;

        public static float PedalAngle = 30f;
        public static float PedalRotateSpeed = 0.4f;

        public static int CheckPointPriceMultiplier = 20;
        public static int BundleVersion = 3;

        public static float CountDownTickDuration = 1f;
        public static float CountDownWatchPrizeTimeInSeconds = 20;
        public static int TimeIsUpContinuePrice = 5000;
        public static int MaxCarDamage = 10;

        public static float FixItemGenerateChance = 0.5f;
        public static int FixItemRepairValue = 3;

        public static int checkPointContinuePrice = 5000;

        public static int garageWatchAdCoinPrize = 500;
        public static float HotRodEffectSpeed = 12f;

        public static float MaxRoadBlurRatio = 70;
        public static float CollectTimerValue = 5f;

        public static int CoinMultiplier = 10;

        public static int DailyRewardDay1 = 100;
        public static int DailyRewardDay2 = 500;
        public static int DailyRewardDay3 = 2500;
        public static int DailyRewardDay4 = 5000;
        public static int DailyRewardDay5 = 10000;

        public static void LoadDefaultValues()
        {
            // If the resource is missing, Load returns null, the cast keeps the null, and reading
            // .text throws NullReferenceException. A resource of another type makes the cast throw
            // InvalidCastException.
            var levelTimesFile = (TextAsset)Resources.Load("LevelTimes");
            LevelTimesString = levelTimesFile.text;

            VehicleConfsJson = ((TextAsset)Resources.Load("VehicleConfigurations")).text;
            // The raw JSON is kept in VehicleConfsJson next to the parsed result.
            VehicleConfs = VehicleConfigurationTools.ParseValues(VehicleConfsJson);
        }

        public static void LoadXMLValues()
        {
            // Must follow LoadDefaultValues: while LevelTimesString is still null, the
            // StringReader constructor throws ArgumentNullException.
            LoadXML(ref LevelTimes, LevelTimesString);
        }

        /// <summary>
        /// Builds an XmlSerializer for T and reads the whole string. It writes the result through
        /// ref, so the static field itself is replaced. Malformed XML makes Deserialize throw
        /// InvalidOperationException, and the field keeps its old value.
        /// </summary>
        private static void LoadXML<T>(ref T data, string stringData)
        {
            var serializer = new XmlSerializer(typeof(T));
            var stringReader = new StringReader(stringData);
            data = (T)serializer.Deserialize(stringReader);
        }
    }
}
