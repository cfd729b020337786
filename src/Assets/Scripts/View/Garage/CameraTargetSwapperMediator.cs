using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Garage
{
    /// <summary>
    /// Mediator of CameraTargetSwapperView; no behaviour in this code.
    /// </summary>
    public class CameraTargetSwapperMediator : EventMediator
    {
    }
}
