using strange.extensions.mediation.impl;

/// <summary>
/// View of a box effect of the level; bound to BoxEffectMediator, no behaviour in this code.
/// </summary>
public class BoxEffectView : EventView
{
}
