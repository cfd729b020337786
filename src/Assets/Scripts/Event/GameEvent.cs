/*
 * Event keys sent on the shared context dispatcher. Some carry a payload supplied by the sender,
 * such as the FailType that goes with Failed.
 */
namespace Assets.Scripts.Event
{
    /// <summary>
    /// Game-wide events: loading, level flow, camera, saving and vehicle changes.
    /// </summary>
    public enum GameEvent
    {
        LoggedIn,
        DataLoaded,
        Inited,
        SaveGame,
        CheckCamera,
        LoadAllCars,
        /// <summary>
        /// Sent with the Transform to load the car under: the garage view when in the garage, the
        /// level view in a level.
        /// </summary>
        LoadCar,
        CarLoaded,
        LoadGarage,
        LoadLevel,
        LevelLoading,
        StartLevel,
        Retry,
        Pause,
        Resume,
        Failed,
        Success,
        CheckPoint,
        ChangeCamera,
        SetReverseCamera,
        CameraFocus,
        VehicleChanged,
        ChangeColor,
        CoinChanged,
        PlayAudio,
        Quit,
        Restart,
        ShowRewardedAd,
        LogLevelRestartCommand,
        LogQuitMainMenu
    }
}
