using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Garage
{
    /// <summary>
    /// Mediator of GarageCameraController; no behaviour in this code.
    /// </summary>
    public class GarageCameraMediator : EventMediator
    {
    }
}
