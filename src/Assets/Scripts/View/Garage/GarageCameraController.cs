using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Garage
{
    /// <summary>
    /// View of the garage camera; bound to GarageCameraMediator, no behaviour in this code.
    /// </summary>
    public class GarageCameraController : EventView
    {
    }
}
