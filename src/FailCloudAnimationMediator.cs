using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of FailCloudAnimationView; no behaviour in this code.
/// </summary>
public class FailCloudAnimationMediator : EventMediator
{
}
