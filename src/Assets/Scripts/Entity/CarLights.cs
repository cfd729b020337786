using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// View of the car's lights; bound to CarLightsMediator, no behaviour in this code.
    /// </summary>
    public class CarLights : EventView
    {
    }
}
