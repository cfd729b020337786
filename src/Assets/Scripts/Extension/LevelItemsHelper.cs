using Assets.Scripts.Config;

namespace Assets.Scripts.Extension
{
    /// <summary>
    /// Looks up a level's item in GameConfig.LevelTimes.
    /// </summary>
    public static class LevelItemsHelper
    {
        /// <summary>
        /// The item of the level with this 1-based index.
        /// </summary>
        public static LevelItem GetLevelItem(int index)
        {
            return GameConfig.LevelTimes.Levels[index - 1];
        }
    }
}
