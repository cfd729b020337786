using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Garage
{
    /// <summary>
    /// View that swaps the garage camera's target; bound to CameraTargetSwapperMediator, no behaviour in this code.
    /// </summary>
    public class CameraTargetSwapperView : EventView
    {
    }
}
