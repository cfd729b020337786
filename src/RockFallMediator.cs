using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of RockFallView; no behaviour in this code.
/// </summary>
public class RockFallMediator : EventMediator
{
}
