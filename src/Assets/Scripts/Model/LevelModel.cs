using System.Collections.Generic;
using Assets.Scripts.Entity;
using Assets.Scripts.Model.Vo;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The level list, the level being played (1-based index) and the level's view.
    /// </summary>
    public class LevelModel : ILevelModel
    {
        public List<LevelVo> LevelList { get; private set; }
        public int CurrentLevelIndex { get; set; }
        public bool UnlockLevel { get; set; }
        public LevelView LevelView { get; set; }

        public LevelVo CurrentLevel
        {
            get { return LevelList[CurrentLevelIndex - 1]; }
        }

        /// <summary>
        /// Reads the level list from the Levels text resource.
        /// </summary>
        public void LoadData()
        {
            var text = Resources.Load<TextAsset>("Levels").text;
            LevelList = JsonUtility.FromJson<VoList<LevelVo>>(text).Items;
        }
    }
}
