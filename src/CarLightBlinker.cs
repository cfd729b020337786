using strange.extensions.mediation.impl;

/// <summary>
/// View of the blinking car lights in the garage; bound to CarLightBlinkerMediator, no behaviour in this code.
/// </summary>
public class CarLightBlinker : EventView
{
}
