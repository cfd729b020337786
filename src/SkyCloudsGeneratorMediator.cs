using strange.extensions.mediation.impl;

/// <summary>
/// Mediator of SkyCloudsGeneratorView; no behaviour in this code.
/// </summary>
public class SkyCloudsGeneratorMediator : EventMediator
{
}
