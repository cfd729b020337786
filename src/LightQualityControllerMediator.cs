using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of LightQualityController; no behaviour in this code.
/// </summary>
public class LightQualityControllerMediator : EventMediator
{
}
