/// <summary>
/// Declares one logging call per tracked game action: level start and outcomes, car and colour
/// purchases, rewarded videos, interstitials, settings changes, checkpoint and time-out choices,
/// conversions, and sending logs kept offline. Implementations decide where entries go; the
/// interface fixes only the parameter lists.
/// </summary>
public interface IApplicationLogger
{
    void LevelStart(int level_id, string type, int car_id, string controllerType);
    /// <summary>
    /// The four level-end calls share the same trailing statistics; LevelFail alone adds a reason
    /// string after the level id.
    /// </summary>
    void LevelSuccess(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType);
    void LevelFail(int level_id, string reason, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType);
    void LevelRestart(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected,int goldGained, int star, string controllerType);
    void LevelQuitMainMenu(int level_id, int car_id, float duration, int coinTarget, int coinCollected, int timerCollected, int goldGained, int star, string controllerType);

    /// <summary>
    /// Parameter names such as curremtMaxLevelID are part of the interface, so callers using named
    /// arguments must spell them this way.
    /// </summary>
    void CarPurchased(int car_id, int curremtMaxLevelID, int totalCoinAmount);
    void ColorPurchased(string color_id, int curremtMaxLevelID, int totalCoinAmount);

    void MainMenuRewardedVideoClicked(int totalCoinAmount, int currentMaxLevelID);
    void GiftClaimed(int day_id, int currentMaxLevelID, int totalCoinAmount);

    void TakePhoto(int car_id, int curremtMaxLevelID, int totalCoinAmount);

    void CheckpointPassed(int level_id, int car_id, int checkpoint_id);
    void CheckpointVideoClicked(int level_id, int car_id, int checkpoint_id);

    void FailGameInterstitialSeen(int level_id);
    void EndGameInterstitialSeen(int level_id);
    void PauseGameInterstitialSeen(int level_id);

    void LikedOurGameClicked(bool clicked);

    /// <summary>
    /// Each settings change has a main-menu and an in-game variant, so the screen it came from is
    /// kept apart.
    /// </summary>
    void ControllerSettingsChangedMainMenu(string controllerType);
    void ControllerSettingsChangedInGame(string controllerType);

    void VolumeSettingsChangedMainMenu(float value);
    void VolumeSettingsChangedInGame(float value);

    void LanguageSettingsChangedMainMenu(int value);
    void LanguageSettingsChangedInGame(int value);

    void TimeIsUp(int level_id, int car_id, int currentMaxLevelId);
    void TimeIsUpRetry(int level_id, int car_id, int currentMaxLevelId);
    /// <summary>
    /// The purchase variants add the player's total coin amount and the price paid to the level,
    /// car and max level ids.
    /// </summary>
    void TimeIsUpTimePurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price);
    void TimeIsUpVideoWatch(int level_id, int car_id);

    void CheckpointRetry(int level_id, int car_id, int currentMaxLevelId);
    void CheckpointPurchased(int level_id, int car_id, int currentMaxLevelId, int totalCoinAmount, int price);

    void LevelCompletedConversion(int level_id);

    void RetentionConversion(int days);

    void SendOfflineLogs();
}
