using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of BoxEffectView; no behaviour in this code.
/// </summary>
public class BoxEffectMediator : EventMediator
{
}
