using System.Collections.Generic;
using Firebase.Analytics;
using UnityEngine;

namespace Initialization
{
    /// <summary>
    /// Sends each call as one Firebase event named like the method, with parameters named like its
    /// arguments. While the device is offline the events are kept, in order, until SendOfflineLogs.
    /// </summary>
    public class FirebaseLogger : IApplicationLogger
    {
        private readonly List<OfflineLog> offlineLogs = new List<OfflineLog>();

        private static bool IsOffline
        {
            get { return Application.internetReachability == NetworkReachability.NotReachable; }
        }

        private void Log(string name, params Parameter[] parameters)
        {
            if (IsOffline)
            {
                offlineLogs.Add(new OfflineLog(name, parameters));
                return;
            }
            FirebaseAnalytics.LogEvent(name, parameters);
        }

        public void SendOfflineLogs()
        {
            if (IsOffline)
            {
                return;
            }
            foreach (var log in offlineLogs)
            {
                FirebaseAnalytics.LogEvent(log.EventName, log.Parameters);
            }
            offlineLogs.Clear();
        }

        public void LevelStart(int level_id, string type, int car_id, string controllerType) { Log("LevelStart", new Parameter("level_id", level_id), new Parameter("type", type), new Parameter("car_id", car_id), new Parameter("controllerType", controllerType)); }
        public void LevelSuccess(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType) { Log("LevelSuccess", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("duration", duration), new Parameter("coinTarget", coinTarget), new Parameter("coinCollected", coinCollected), new Parameter("timerCollected", timerCollected), new Parameter("goldGained", goldGained), new Parameter("star", star), new Parameter("controllerType", controllerType)); }
        public void LevelFail(int level_id, string reason, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType) { Log("LevelFail", new Parameter("level_id", level_id), new Parameter("reason", reason), new Parameter("car_id", car_id), new Parameter("duration", duration), new Parameter("coinTarget", coinTarget), new Parameter("coinCollected", coinCollected), new Parameter("timerCollected", timerCollected), new Parameter("goldGained", goldGained), new Parameter("star", star), new Parameter("controllerType", controllerType)); }
        public void LevelRestart(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType) { Log("LevelRestart", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("duration", duration), new Parameter("coinTarget", coinTarget), new Parameter("coinCollected", coinCollected), new Parameter("timerCollected", timerCollected), new Parameter("goldGained", goldGained), new Parameter("star", star), new Parameter("controllerType", controllerType)); }
        public void LevelQuitMainMenu(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType) { Log("LevelQuitMainMenu", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("duration", duration), new Parameter("coinTarget", coinTarget), new Parameter("coinCollected", coinCollected), new Parameter("timerCollected", timerCollected), new Parameter("goldGained", goldGained), new Parameter("star", star), new Parameter("controllerType", controllerType)); }
        public void CarPurchased(int car_id, int curremtMaxLevelID, int totalCoinAmount) { Log("CarPurchased", new Parameter("car_id", car_id), new Parameter("curremtMaxLevelID", curremtMaxLevelID), new Parameter("totalCoinAmount", totalCoinAmount)); }
        public void ColorPurchased(string color_id, int curremtMaxLevelID, int totalCoinAmount) { Log("ColorPurchased", new Parameter("color_id", color_id), new Parameter("curremtMaxLevelID", curremtMaxLevelID), new Parameter("totalCoinAmount", totalCoinAmount)); }
        public void MainMenuRewardedVideoClicked(int totalCoinAmount, int currentMaxLevelID) { Log("MainMenuRewardedVideoClicked", new Parameter("totalCoinAmount", totalCoinAmount), new Parameter("currentMaxLevelID", currentMaxLevelID)); }
        public void GiftClaimed(int day_id, int currentMaxLevelID, int totalCoinAmount) { Log("GiftClaimed", new Parameter("day_id", day_id), new Parameter("currentMaxLevelID", currentMaxLevelID), new Parameter("totalCoinAmount", totalCoinAmount)); }
        public void TakePhoto(int car_id, int curremtMaxLevelID, int totalCoinAmount) { Log("TakePhoto", new Parameter("car_id", car_id), new Parameter("curremtMaxLevelID", curremtMaxLevelID), new Parameter("totalCoinAmount", totalCoinAmount)); }
        public void CheckpointPassed(int level_id, int car_id, int checkpoint_id) { Log("CheckpointPassed", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("checkpoint_id", checkpoint_id)); }
        public void CheckpointVideoClicked(int level_id, int car_id, int checkpoint_id) { Log("CheckpointVideoClicked", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("checkpoint_id", checkpoint_id)); }
        public void FailGameInterstitialSeen(int level_id) { Log("FailGameInterstitialSeen", new Parameter("level_id", level_id)); }
        public void EndGameInterstitialSeen(int level_id) { Log("EndGameInterstitialSeen", new Parameter("level_id", level_id)); }
        public void PauseGameInterstitialSeen(int level_id) { Log("PauseGameInterstitialSeen", new Parameter("level_id", level_id)); }
        public void LikedOurGameClicked(bool clicked) { Log("LikedOurGameClicked", new Parameter("clicked", clicked.ToString())); }
        public void ControllerSettingsChangedMainMenu(string controllerType) { Log("ControllerSettingsChangedMainMenu", new Parameter("controllerType", controllerType)); }
        public void ControllerSettingsChangedInGame(string controllerType) { Log("ControllerSettingsChangedInGame", new Parameter("controllerType", controllerType)); }
        public void VolumeSettingsChangedMainMenu(float value) { Log("VolumeSettingsChangedMainMenu", new Parameter("value", value)); }
        public void VolumeSettingsChangedInGame(float value) { Log("VolumeSettingsChangedInGame", new Parameter("value", value)); }
        public void LanguageSettingsChangedMainMenu(int value) { Log("LanguageSettingsChangedMainMenu", new Parameter("value", value)); }
        public void LanguageSettingsChangedInGame(int value) { Log("LanguageSettingsChangedInGame", new Parameter("value", value)); }
        public void TimeIsUp(int level_id, int car_id, int currentMaxLevelId) { Log("TimeIsUp", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("currentMaxLevelId", currentMaxLevelId)); }
        public void TimeIsUpRetry(int level_id, int car_id, int currentMaxLevelId) { Log("TimeIsUpRetry", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("currentMaxLevelId", currentMaxLevelId)); }
        public void TimeIsUpTimePurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price) { Log("TimeIsUpTimePurchased", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("currentMaxLevelId", currentMaxLevelId), new Parameter("totalCoinAmount", totalCoinAmount), new Parameter("price", price)); }
        public void TimeIsUpVideoWatch(int level_id, int car_id) { Log("TimeIsUpVideoWatch", new Parameter("level_id", level_id), new Parameter("car_id", car_id)); }
        public void CheckpointRetry(int level_id, int car_id, int currentMaxLevelId) { Log("CheckpointRetry", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("currentMaxLevelId", currentMaxLevelId)); }
        public void CheckpointPurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price) { Log("CheckpointPurchased", new Parameter("level_id", level_id), new Parameter("car_id", car_id), new Parameter("currentMaxLevelId", currentMaxLevelId), new Parameter("totalCoinAmount", totalCoinAmount), new Parameter("price", price)); }
        public void LevelCompletedConversion(int level_id) { Log("LevelCompletedConversion", new Parameter("level_id", level_id)); }
        public void RetentionConversion(int days) { Log("RetentionConversion", new Parameter("days", days)); }
    }
}
