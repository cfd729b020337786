/*
 * Contract of the saved player data. PlayerModel implements it and uses 1-based level indexes into
 * Results.
 */
using System.Collections.Generic;
using Assets.Scripts.Model.Reward;
using Assets.Scripts.Model.Vo;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The player's progress, coins, vehicles and settings: what the save holds.
    /// </summary>
    public interface IPlayerModel
    {
        int Coin { get; set; }
        int LastLevelIndex { get; set; }
        int NextLevelIndex { get; set; }
        int LastPlayedLevel { get; set; }
        int SelectedCarId { get; set; }
        int FailCount { get; set; }
        bool NeverShowRate { get; set; }
        List<LevelResultVo> Results { get; set; }
        Dictionary<int, VehicleStateVo> VehicleMap { get; set; }
        PlayerSettings Settings { get; set; }
        Inventory Inventory { get; set; }
        RewardUserData RewardData { get; set; }

        void CashIn(int amount);
        void AddVehicle(VehicleStateVo vehicle);
        /// <summary>
        /// Null when the player does not own the vehicle.
        /// </summary>
        VehicleStateVo GetVehicleById(int id);
        /// <summary>
        /// Keeps one result per level at Index - 1. A replay keeps only the higher star count.
        /// </summary>
        void AddResult(LevelResultVo result);
        /// <summary>
        /// Returns 0 for a level with no stored result.
        /// </summary>
        int GetCollectedStarCount(int index);
        /// <summary>
        /// Restores new-player values and deletes the stored save.
        /// </summary>
        void Reset();
    }
}
