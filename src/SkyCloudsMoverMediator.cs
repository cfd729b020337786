using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of SkyCloudsMoverView; no behaviour in this code.
/// </summary>
public class SkyCloudsMoverMediator : EventMediator
{
}
