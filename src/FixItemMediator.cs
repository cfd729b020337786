using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of FixItemView; no behaviour in this code.
/// </summary>
public class FixItemMediator : EventMediator
{
}
