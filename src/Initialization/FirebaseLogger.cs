/*
 * Turns each logging call into a Firebase Analytics event. Every public method hands its own
 * MethodBase and its arguments to Log. Log takes the event name from the method and each parameter
 * name from the matching declared parameter. Values become integer, floating or text parameters by
 * their runtime type. While offline, events wait in an in-memory list in call order until
 * SendOfflineLogs finds the device reachable. Renaming a method or one of its parameters therefore
 * renames what is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// Lives only in memory; it is emptied after SendOfflineLogs has sent its contents.
        /// </summary>
        private readonly List<OfflineLog> offlineLogs = new List<OfflineLog>();

        private static bool IsOffline
        {
            // Read fresh on every call, so a reachability change takes effect on the very next
            // event.
            get { return Application.internetReachability == NetworkReachability.NotReachable; }
        }

        /// <summary>
        /// One event named like the calling method, each argument a parameter named like its own.
        /// </summary>
        private void Log(MethodBase method, params object[] values)
        {
            var name = method.Name;
            // Pairs declared parameter i with values[i], so callers must pass values in
            // declaration order. Passing fewer values than parameters throws
            // IndexOutOfRangeException while the array is built.
            var parameters = method.GetParameters().Select((parameter, i) => ToParameter(parameter.Name, values[i])).ToArray();
            if (IsOffline)
            {
                // Parameters are built before queuing, so a later flush sends the values as they
                // were at call time.
                offlineLogs.Add(new OfflineLog(name, parameters));
                return;
            }
            FirebaseAnalytics.LogEvent(name, parameters);
        }

        private static Parameter ToParameter(string name, object value)
        {
            if (value is int)
            {
                // The checks use the boxed runtime type, so an int goes out as an integer
                // parameter and a float as a floating one.
                return new Parameter(name, (int)value);
            }
            if (value is float)
            {
                return new Parameter(name, (float)value);
            }
            // Everything else is sent as text, strings and bools included; a bool becomes "True"
            // or "False".
            return new Parameter(name, Convert.ToString(value));
        }

        public void SendOfflineLogs()
        {
            // Still offline: the queue is kept for a later call.
            if (IsOffline)
            {
                return;
            }
            foreach (var log in offlineLogs)
            {
                FirebaseAnalytics.LogEvent(log.EventName, log.Parameters);
            }
            // Cleared only after every queued event has been sent, in the order it was logged.
            offlineLogs.Clear();
        }

        public void LevelStart(int level_id, string type, int car_id, string controllerType)
        {
            // Example: LevelStart(3, "easy", 7, "tilt") sends event LevelStart with level_id 3,
            // type "easy", car_id 7 and controllerType "tilt".
            Log(MethodBase.GetCurrentMethod(), level_id, type, car_id, controllerType);
        }

        public void LevelSuccess(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType)
        {
            // duration is a float and goes out as a floating parameter, controllerType as text,
            // and the rest as integers.
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, duration, coinTarget, coinCollected, timerCollected, goldGained, star, controllerType);
        }

        public void LevelFail(int level_id, string reason, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType)
        {
            // reason goes out as text between level_id and car_id, matching the declared order.
            Log(MethodBase.GetCurrentMethod(), level_id, reason, car_id, duration, coinTarget, coinCollected, timerCollected, goldGained, star, controllerType);
        }

        public void LevelRestart(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, duration, coinTarget, coinCollected, timerCollected, goldGained, star, controllerType);
        }

        public void LevelQuitMainMenu(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, duration, coinTarget, coinCollected, timerCollected, goldGained, star, controllerType);
        }

        public void CarPurchased(int car_id, int curremtMaxLevelID, int totalCoinAmount)
        {
            // Parameter names such as curremtMaxLevelID are sent exactly as they are spelled here.
            Log(MethodBase.GetCurrentMethod(), car_id, curremtMaxLevelID, totalCoinAmount);
        }

        public void ColorPurchased(string color_id, int curremtMaxLevelID, int totalCoinAmount)
        {
            Log(MethodBase.GetCurrentMethod(), color_id, curremtMaxLevelID, totalCoinAmount);
        }

        public void MainMenuRewardedVideoClicked(int totalCoinAmount, int currentMaxLevelID)
        {
            Log(MethodBase.GetCurrentMethod(), totalCoinAmount, currentMaxLevelID);
        }

        public void GiftClaimed(int day_id, int currentMaxLevelID, int totalCoinAmount)
        {
            Log(MethodBase.GetCurrentMethod(), day_id, currentMaxLevelID, totalCoinAmount);
        }

        public void TakePhoto(int car_id, int curremtMaxLevelID, int totalCoinAmount)
        {
            Log(MethodBase.GetCurrentMethod(), car_id, curremtMaxLevelID, totalCoinAmount);
        }

        public void CheckpointPassed(int level_id, int car_id, int checkpoint_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, checkpoint_id);
        }

        public void CheckpointVideoClicked(int level_id, int car_id, int checkpoint_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, checkpoint_id);
        }

        public void FailGameInterstitialSeen(int level_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id);
        }

        public void EndGameInterstitialSeen(int level_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id);
        }

        public void PauseGameInterstitialSeen(int level_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id);
        }

        public void LikedOurGameClicked(bool clicked)
        {
            // clicked is a bool, so it is sent as the text "True" or "False".
            Log(MethodBase.GetCurrentMethod(), clicked);
        }

        public void ControllerSettingsChangedMainMenu(string controllerType)
        {
            Log(MethodBase.GetCurrentMethod(), controllerType);
        }

        public void ControllerSettingsChangedInGame(string controllerType)
        {
            Log(MethodBase.GetCurrentMethod(), controllerType);
        }

        public void VolumeSettingsChangedMainMenu(float value)
        {
            // value is a float, so it is sent as a floating parameter.
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public void VolumeSettingsChangedInGame(float value)
        {
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public void LanguageSettingsChangedMainMenu(int value)
        {
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public void LanguageSettingsChangedInGame(int value)
        {
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public void TimeIsUp(int level_id, int car_id, int currentMaxLevelId)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, currentMaxLevelId);
        }

        public void TimeIsUpRetry(int level_id, int car_id, int currentMaxLevelId)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, currentMaxLevelId);
        }

        public void TimeIsUpTimePurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price)
        {
            // Five integers, sent under these five parameter names in this order.
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, currentMaxLevelId, totalCoinAmount, price);
        }

        public void TimeIsUpVideoWatch(int level_id, int car_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id);
        }

        public void CheckpointRetry(int level_id, int car_id, int currentMaxLevelId)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, currentMaxLevelId);
        }

        public void CheckpointPurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price)
        {
            Log(MethodBase.GetCurrentMethod(), level_id, car_id, currentMaxLevelId, totalCoinAmount, price);
        }

        public void LevelCompletedConversion(int level_id)
        {
            Log(MethodBase.GetCurrentMethod(), level_id);
        }

        public void RetentionConversion(int days)
        {
            // days goes out as an integer parameter named days, under the event name
            // RetentionConversion.
            Log(MethodBase.GetCurrentMethod(), days);
        }
    }
}
