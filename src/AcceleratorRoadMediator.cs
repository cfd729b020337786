using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of AcceleratorRoadView; no behaviour in this code.
/// </summary>
public class AcceleratorRoadMediator : EventMediator
{
}
