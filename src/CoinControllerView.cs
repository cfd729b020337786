using strange.extensions.mediation.impl;

/// <summary>
/// View of the level's coin controller; bound to CoinControllerMediator, no behaviour in this code.
/// </summary>
public class CoinControllerView : EventView
{
}
