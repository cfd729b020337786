using strange.extensions.mediation.impl;

/// <summary>
/// View of the sky clouds generator of the environment; bound to SkyCloudsGeneratorMediator, no behaviour in this code.
/// </summary>
public class SkyCloudsGeneratorView : EventView
{
}
