using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of PhotoEffectView; no behaviour in this code.
/// </summary>
public class PhotoEffectMediator : EventMediator
{
}
