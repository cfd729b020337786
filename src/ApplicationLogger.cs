/*
 * Implements the logging interface as a pass-through: each event method forwards its arguments
 * unchanged, in the same order, to the logger at index 0 of an internal array. The post-construct
 * hook creates that array and puts a FirebaseLogger in it, so the hook must run before any event
 * is sent. No method here filters or transforms data.
 */
using UnityEngine;
using Initialization;
using Firebase;
using Firebase.Analytics;

public class ApplicationLogger: IApplicationLogger {
    /// <summary>
    /// Stays null until OnPostConstruct runs. Every forwarding method reads element 0 without a
    /// check, so an earlier call throws NullReferenceException.
    /// </summary>
    private IApplicationLogger[] loggingServices;
    /// <summary>
    /// The constructor does no work, so the object cannot log until OnPostConstruct has built the
    /// logger array.
    /// </summary>
    public ApplicationLogger() {}

    [PostConstruct]
    public void OnPostConstruct() {
        // Two slots are allocated but only index 0 is assigned, which leaves index 1 null. Every
        // method in this class reads only index 0.
        loggingServices = new IApplicationLogger[2];
        loggingServices[0] = new FirebaseLogger();
    }
    /// <summary>
    /// Takes no arguments and only delegates to logger 0, so when and what gets sent depends on
    /// that logger.
    /// </summary>
    public void SendOfflineLogs()
    {
        loggingServices[0].SendOfflineLogs();
    }

    public void CarPurchased(int car_id, int curremtMaxLevelID, int totalCoinAmount)
    {
        loggingServices [0].CarPurchased (car_id, curremtMaxLevelID, totalCoinAmount);
    }

    public void CheckpointPassed(int level_id, int car_id, int checkpoint_id)
    {
        loggingServices [0].CheckpointPassed (level_id, car_id, checkpoint_id);
    }

    public void CheckpointVideoClicked(int level_id, int car_id, int checkpoint_id)
    {
        loggingServices [0].CheckpointVideoClicked (level_id, car_id, checkpoint_id);
    }

    public void ColorPurchased(string color_id, int curremtMaxLevelID, int totalCoinAmount)
    {
        loggingServices [0].ColorPurchased (color_id, curremtMaxLevelID, totalCoinAmount);
    }

    public void ControllerSettingsChangedInGame(string controllerType)
    {
        loggingServices [0].ControllerSettingsChangedInGame (controllerType);
    }

    public void ControllerSettingsChangedMainMenu(string controllerType)
    {
        loggingServices [0].ControllerSettingsChangedMainMenu (controllerType);
    }

    public void EndGameInterstitialSeen(int level_id)
    {
        loggingServices [0].EndGameInterstitialSeen (level_id);
    }

    public void FailGameInterstitialSeen(int level_id)
    {
        loggingServices [0].FailGameInterstitialSeen (level_id);
    }

    public void GiftClaimed(int day_id, int currentMaxLevelID, int totalCoinAmount)
    {
        loggingServices [0].GiftClaimed (day_id, currentMaxLevelID, totalCoinAmount);
    }

    public void LanguageSettingsChangedInGame(int value)
    {
        loggingServices [0].LanguageSettingsChangedInGame (value);
    }

    public void LanguageSettingsChangedMainMenu(int value)
    {
        loggingServices [0].LanguageSettingsChangedMainMenu (value);
    }

    /// <summary>
    /// This is the fullest payload: all ten values, including the failure reason, are handed on by
    /// position. Reordering parameters here or in the interface would silently swap same-typed int
    /// arguments.
    /// </summary>
    public void LevelFail(int level_id, string reason, int car_id, float duration, int coinTarget, int coinCollected,
        int timerCollected, int goldGained, int star, string controllerType)
    {
        loggingServices [0].LevelFail (level_id, reason, car_id, duration, coinTarget, coinCollected,
            timerCollected, goldGained, star, controllerType);
    }

    /// <summary>
    /// Same nine-value payload as LevelRestart and LevelSuccess, and differs from LevelFail only by
    /// lacking the reason string.
    /// </summary>
    public void LevelQuitMainMenu(int level_id, int car_id, float duration, int coinTarget, int coinCollected,
        int timerCollected, int goldGained, int star, string controllerType)
    {
        loggingServices [0].LevelQuitMainMenu (level_id, car_id, duration, coinTarget, coinCollected,
            timerCollected, goldGained, star, controllerType);
    }

    public void LevelRestart(int level_id, int car_id, float duration, int coinTarget, int coinCollected,
        int timerCollected, int goldGained, int star, string controllerType)
    {
        loggingServices [0].LevelRestart (level_id, car_id, duration, coinTarget, coinCollected,
            timerCollected, goldGained, star, controllerType);
    }

    public void LevelStart(int level_id, string type, int car_id, string controllerType)
    {
        loggingServices [0].LevelStart (level_id, type, car_id, controllerType);
    }

    public void LevelSuccess(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, 
        int star, string controllerType)
    {
        loggingServices [0].LevelSuccess (level_id, car_id, duration, coinTarget, coinCollected, timerCollected, 
            goldGained, star, controllerType);
    }

    /// <summary>
    /// The bool is forwarded as is, so whether a false value is recorded is up to logger 0.
    /// </summary>
    public void LikedOurGameClicked(bool clicked)
    {
        loggingServices [0].LikedOurGameClicked (clicked);
    }

    public void MainMenuRewardedVideoClicked(int totalCoinAmount, int currentMaxLevelID)
    {
        loggingServices [0].MainMenuRewardedVideoClicked (totalCoinAmount, currentMaxLevelID);
    }

    public void PauseGameInterstitialSeen(int level_id)
    {
        loggingServices [0].PauseGameInterstitialSeen (level_id);
    }

    public void TakePhoto(int car_id, int curremtMaxLevelID, int totalCoinAmount)
    {
        loggingServices [0].TakePhoto (car_id, curremtMaxLevelID, totalCoinAmount);
    }

    public void VolumeSettingsChangedInGame(float value)
    {
        loggingServices [0].VolumeSettingsChangedInGame (value);
    }

    public void VolumeSettingsChangedMainMenu(float value)
    {
        loggingServices [0].VolumeSettingsChangedMainMenu (value);
    }

    /// <summary>
    /// The TimeIsUp variants share level and car ids. TimeIsUpVideoWatch drops currentMaxLevelId,
    /// and TimeIsUpTimePurchased adds the coin balance and price.
    /// </summary>
    public void TimeIsUp(int level_id, int car_id, int currentMaxLevelId){
        loggingServices [0].TimeIsUp (level_id, car_id, currentMaxLevelId);
    }

    public void TimeIsUpRetry(int level_id, int car_id, int currentMaxLevelId){
        loggingServices [0].TimeIsUpRetry (level_id, car_id, currentMaxLevelId);
    }

    public void TimeIsUpVideoWatch(int level_id, int car_id){
        loggingServices [0].TimeIsUpVideoWatch (level_id, car_id);
    }

    public void TimeIsUpTimePurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price){
        loggingServices [0].TimeIsUpTimePurchased (level_id, car_id, currentMaxLevelId, totalCoinAmount, price);
    }

    /// <summary>
    /// Has the same five-int signature as TimeIsUpTimePurchased, so only argument order (level,
    /// car, max level, coins, price) tells the values apart.
    /// </summary>
    public void CheckpointPurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price){
        loggingServices [0].CheckpointPurchased (level_id, car_id, currentMaxLevelId, totalCoinAmount, price);
    }

    public void CheckpointRetry(int level_id, int car_id, int currentMaxLevelId){
        loggingServices [0].CheckpointRetry (level_id, car_id, currentMaxLevelId);
    }

    /// <summary>
    /// Takes only a level id, unlike LevelSuccess. The two are forwarded independently, so callers
    /// must invoke each one they want recorded.
    /// </summary>
    public void LevelCompletedConversion(int level_id)
    {
        loggingServices [0].LevelCompletedConversion (level_id);
    }

    /// <summary>
    /// The days count has no range check, so zero or negative values reach logger 0 unchanged.
    /// </summary>
    public void RetentionConversion(int days)
    {
        loggingServices [0].RetentionConversion (days);
    }

}
