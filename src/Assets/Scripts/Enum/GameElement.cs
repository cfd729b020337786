namespace Assets.Scripts.Enum
{
    /// <summary>
    /// Screens and panels; each name is also its prefab name under GUI/Screens.
    /// </summary>
    public enum GameElement
    {
        LoadingScreen,
        GarageScreen,
        LevelScreen,
        HudScreen,
        PauseScreen,
        FailScreen,
        SuccessScreen,
        SettingsScreen,
        ContinuePanel,
        ConfirmPanel,
        AlertPanel,
        RewardPanel
    }
}
