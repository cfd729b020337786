using System;

namespace Assets.Scripts.Model.Reward
{
    /// <summary>
    /// The days the player played on, saved with the player: the last one and how many in a row.
    /// </summary>
    [Serializable]
    public class RewardUserData
    {
        public DateTime LastSessionDate;
        public int ConsecutiveDays;
    }
}
