using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of VehicleDriftManipulatorView; no behaviour in this code.
/// </summary>
public class VehicleDriftManipulatorMediator : EventMediator
{
}
