using strange.extensions.mediation.impl;

/// <summary>
/// View of a timer pick-up of the level; bound to TimerPickUpMediator, no behaviour in this code.
/// </summary>
public class TimerPickUpView : EventView
{
}
