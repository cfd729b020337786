using strange.extensions.mediation.impl;

/// <summary>
/// View of the garage's photo effect; bound to PhotoEffectMediator, no behaviour in this code.
/// </summary>
public class PhotoEffectView : EventView
{
}
