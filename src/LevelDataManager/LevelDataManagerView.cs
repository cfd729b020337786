using strange.extensions.mediation.impl;

namespace LevelDataManager
{
    /// <summary>
    /// View of the level's data manager; bound to LevelDataManagerMediator, no behaviour in this code.
    /// </summary>
    public class LevelDataManagerView : EventView
    {
    }
}
