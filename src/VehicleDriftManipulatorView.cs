using strange.extensions.mediation.impl;

/// <summary>
/// View of a level zone that changes the vehicle's drift; bound to VehicleDriftManipulatorMediator, no behaviour in this code.
/// </summary>
public class VehicleDriftManipulatorView : EventView
{
}
