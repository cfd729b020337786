using strange.extensions.mediation.impl;

/// <summary>
/// View of a fix item of the level; bound to FixItemMediator, no behaviour in this code.
/// </summary>
public class FixItemView : EventView
{
}
