using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of CoinControllerView; no behaviour in this code.
/// </summary>
public class CoinControllerMediator : EventMediator
{
}
