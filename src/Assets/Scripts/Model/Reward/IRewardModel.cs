using System.Collections.Generic;

namespace Assets.Scripts.Model.Reward
{
    /// <summary>
    /// Daily play record and the daily reward amounts.
    /// </summary>
    public interface IRewardModel
    {
        RewardUserData UserData { get; set; }
        List<int> DailyRewards { get; }

        void RecordSession();
        void LoadData();
    }
}
