using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of CarLightBlinker; no behaviour in this code.
/// </summary>
public class CarLightBlinkerMediator : EventMediator
{
}
