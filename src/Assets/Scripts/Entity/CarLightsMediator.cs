using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Mediator of CarLights; no behaviour in this code.
    /// </summary>
    public class CarLightsMediator : EventMediator
    {
    }
}
