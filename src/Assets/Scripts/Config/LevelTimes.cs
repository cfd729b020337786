using System.Collections.Generic;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// The levels' target times, read from the LevelTimes XML; item i is level i + 1.
    /// </summary>
    public class LevelTimes
    {
        public List<LevelItem> Levels = new List<LevelItem>();
    }
}
