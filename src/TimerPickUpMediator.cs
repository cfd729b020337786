using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of TimerPickUpView; no behaviour in this code.
/// </summary>
public class TimerPickUpMediator : EventMediator
{
}
