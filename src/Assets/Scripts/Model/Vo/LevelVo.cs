using System;

namespace Assets.Scripts.Model.Vo
{
    /// <summary>
    /// A level of the level list: its environment scene and its coin counts.
    /// </summary>
    [Serializable]
    public class LevelVo
    {
        public int Id;
        public string Enviroment;
        public int CollectableCoinCount;
        public int SuccessCoinCount;
    }
}
