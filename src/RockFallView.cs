using strange.extensions.mediation.impl;

/// <summary>
/// View of a rock fall of the level; bound to RockFallMediator, no behaviour in this code.
/// </summary>
public class RockFallView : EventView
{
}
