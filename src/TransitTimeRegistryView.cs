using strange.extensions.mediation.impl;

/// <summary>
/// View of the level's transit time registry; bound to TransitTimeRegistryMediator, no behaviour in this code.
/// </summary>
public class TransitTimeRegistryView : EventView
{
}
