using System.Collections.Generic;
using Assets.Scripts.Entity;
using Assets.Scripts.Model.Vo;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The level list, the level being played and the level's view.
    /// </summary>
    public interface ILevelModel
    {
        List<LevelVo> LevelList { get; }
        int CurrentLevelIndex { get; set; }
        LevelVo CurrentLevel { get; }
        bool UnlockLevel { get; set; }
        LevelView LevelView { get; set; }

        void LoadData();
    }
}
