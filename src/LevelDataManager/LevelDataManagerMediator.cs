using strange.extensions.mediation.impl;

namespace LevelDataManager
{
    /// <summary>
    /// Mediator of LevelDataManagerView; no behaviour in this code.
    /// </summary>
    public class LevelDataManagerMediator : EventMediator
    {
    }
}
