using strange.extensions.mediation.impl;

/// <summary>
/// View of an accelerator road piece of the level; bound to AcceleratorRoadMediator, no behaviour in this code.
/// </summary>
public class AcceleratorRoadView : EventView
{
}
