using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of TransitTimeRegistryView; no behaviour in this code.
/// </summary>
public class TransitTimeRegistryMediator : EventMediator
{
}
