using System;
using System.Collections.Generic;
using Assets.Scripts.Config;

namespace Assets.Scripts.Model.Reward
{
    /// <summary>
    /// Daily play record and the daily reward amounts.
    /// </summary>
    public class RewardModel : IRewardModel
    {
        public RewardUserData UserData { get; set; }
        public List<int> DailyRewards { get; private set; }

        /// <summary>
        /// Records today: the day after the last session adds one to the run of days, a later day
        /// starts it again at one, the same day changes nothing.
        /// </summary>
        public void RecordSession()
        {
            var today = DateTime.Today;
            if (UserData.LastSessionDate == today)
            {
                return;
            }
            if (UserData.LastSessionDate == today.AddDays(-1))
            {
                UserData.ConsecutiveDays++;
            }
            else
            {
                UserData.ConsecutiveDays = 1;
            }
            UserData.LastSessionDate = today;
        }

        public void LoadData()
        {
            DailyRewards = new List<int>
            {
                GameConfig.DailyRewardDay1,
                GameConfig.DailyRewardDay2,
                GameConfig.DailyRewardDay3,
                GameConfig.DailyRewardDay4,
                GameConfig.DailyRewardDay5
            };
        }
    }
}
