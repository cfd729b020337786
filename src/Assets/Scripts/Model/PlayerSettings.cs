/*
 * Player options stored inside the saved PlayerModel as public fields, so they are serialized with
 * it.
 */
using System;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The player's settings, saved with the player.
    /// </summary>
    [Serializable]
    public class PlayerSettings
    {
        /// <summary>
        /// Starts at the configured default controller type.
        /// </summary>
        public int ControllerType = GameConfig.DefaultControllerType;
        public CameraMode CameraMode;
        public bool IsReverseCameraOn;
        public bool ShowRateUs = true;
        public int Quality;
        public string Language = "en";
    }
}
