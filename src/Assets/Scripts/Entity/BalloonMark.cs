using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of a balloon mark of the level; bound to BalloonMarkMediator, no behaviour in this code.
    /// </summary>
    public class BalloonMark : EventView
    {
    }
}
