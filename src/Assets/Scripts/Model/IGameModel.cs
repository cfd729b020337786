using Assets.Scripts.Enum;
using Assets.Scripts.Model.Vo;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// State of the current run: clock, result so far, checkpoint and ad flags.
    /// </summary>
    public interface IGameModel
    {
        GameState State { get; set; }
        FailType FailType { get; set; }
        LevelResultVo LastResult { get; set; }
        float CurrentTime { get; set; }
        float RemainingTime { get; set; }
        GameObject LastCheckPoint { get; set; }
        bool CheckPointUsed { get; set; }
        float CheckPointTimeRemaining { get; set; }
        bool TimeBuyAdviced { get; set; }
        bool AdvicedOnce { get; set; }
        RewardType RewardType { get; set; }

        void Reset(int levelIndex);
    }
}
