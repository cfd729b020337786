using strange.extensions.mediation.impl;

/// <summary>
/// View of the fail cloud animation; bound to FailCloudAnimationMediator, no behaviour in this code.
/// </summary>
public class FailCloudAnimationView : EventView
{
}
