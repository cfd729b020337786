using System;
using System.Collections.Generic;
using Assets.Scripts.Model.Reward;
using Assets.Scripts.Model.Vo;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The player's progress, coins, vehicles and settings. Saved whole with BinaryFormatter, so
    /// every field type is serializable and comes from this assembly or System.Collections.Generic.
    /// </summary>
    [Serializable]
    public class PlayerModel : IPlayerModel
    {
        public int Coin { get; set; }
        public int LastLevelIndex { get; set; }
        public int NextLevelIndex { get; set; }
        public int LastPlayedLevel { get; set; }
        public int SelectedCarId { get; set; }
        public int FailCount { get; set; }
        public bool NeverShowRate { get; set; }
        public List<LevelResultVo> Results { get; set; }
        public Dictionary<int, VehicleStateVo> VehicleMap { get; set; }
        public PlayerSettings Settings { get; set; }
        public Inventory Inventory { get; set; }
        public RewardUserData RewardData { get; set; }

        public PlayerModel()
        {
            SetNewPlayerValues();
        }

        public void CashIn(int amount)
        {
            Coin += amount;
        }

        public void AddVehicle(VehicleStateVo vehicle)
        {
            VehicleMap[vehicle.Id] = vehicle;
        }

        /// <summary>
        /// Null when the player does not own the vehicle.
        /// </summary>
        public VehicleStateVo GetVehicleById(int id)
        {
            VehicleStateVo vehicle;
            VehicleMap.TryGetValue(id, out vehicle);
            return vehicle;
        }

        /// <summary>
        /// Keeps one result per level at Index - 1. A replay keeps the stored result and only
        /// raises its star count.
        /// </summary>
        public void AddResult(LevelResultVo result)
        {
            if (Results.Count > result.Index - 1)
            {
                var stored = Results[result.Index - 1];
                if (result.StarCount > stored.StarCount)
                {
                    stored.StarCount = result.StarCount;
                }
            }
            else
            {
                Results.Add(result);
            }
        }

        public int GetCollectedStarCount(int index)
        {
            if (Results.Count > index - 1)
            {
                return Results[index - 1].StarCount;
            }
            return 0;
        }

        /// <summary>
        /// Back to a new player's values, and the stored save is deleted.
        /// </summary>
        public void Reset()
        {
            SetNewPlayerValues();
            PlayerPrefs.DeleteKey(Application.identifier);
            PlayerPrefs.Save();
        }

        private void SetNewPlayerValues()
        {
            Coin = 0;
            LastLevelIndex = 0;
            NextLevelIndex = 0;
            LastPlayedLevel = 0;
            SelectedCarId = 1;
            FailCount = 0;
            NeverShowRate = false;
            Results = new List<LevelResultVo>();
            VehicleMap = new Dictionary<int, VehicleStateVo>();
            Settings = new PlayerSettings();
            Inventory = new Inventory();
            RewardData = new RewardUserData();
        }
    }
}
