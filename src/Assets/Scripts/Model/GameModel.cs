using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Extension;
using Assets.Scripts.Model.Vo;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// State of the current run: clock, result so far, checkpoint and ad flags.
    /// </summary>
    public class GameModel : IGameModel
    {
        public GameState State { get; set; }
        public FailType FailType { get; set; }
        public LevelResultVo LastResult { get; set; }
        public float CurrentTime { get; set; }
        public float RemainingTime { get; set; }
        public GameObject LastCheckPoint { get; set; }
        public bool CheckPointUsed { get; set; }
        public float CheckPointTimeRemaining { get; set; }
        public bool TimeBuyAdviced { get; set; }
        public bool AdvicedOnce { get; set; }
        public RewardType RewardType { get; set; }

        /// <summary>
        /// Starts a run of the level: a fresh result, the clock at zero and the remaining time at
        /// the level's one-star bound.
        /// </summary>
        public void Reset(int levelIndex)
        {
            LastResult = new LevelResultVo { Index = levelIndex };
            CurrentTime = 0;
            RemainingTime = LevelItemsHelper.GetLevelItem(levelIndex).startTime * (1 + GameConfig.Star1TimePercent / 100);
        }
    }
}
