using strange.extensions.mediation.impl;

/// <summary>
/// View of the moving sky clouds of the environment; bound to SkyCloudsMoverMediator, no behaviour in this code.
/// </summary>
public class SkyCloudsMoverView : EventView
{
}
