using System;
using Assets.Scripts.Config;

namespace Assets.Scripts.Model.Vo
{
    /// <summary>
    /// Result of a level run: time, stars and coins.
    /// </summary>
    [Serializable]
    public class LevelResultVo
    {
        public int Index;
        public float ElapsedTime;
        public int StarCount;
        public int RewardedCoin;
        public int CollectedCoin;
        public int CollectedTimer;

        /// <summary>
        /// The level reward; zero on a replay that earned nothing.
        /// </summary>
        public int BonusCoin
        {
            get { return RewardedCoin; }
        }

        public int GetTotalCoin()
        {
            return CollectedCoin * GameConfig.CoinMultiplier + BonusCoin + GameConfig.StarCoinMultiplier;
        }
    }
}
