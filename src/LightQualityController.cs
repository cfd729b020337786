using strange.extensions.mediation.impl;

/// <summary>
/// View of the level's light quality; bound to LightQualityControllerMediator, no behaviour in this code.
/// </summary>
public class LightQualityController : EventView
{
}
