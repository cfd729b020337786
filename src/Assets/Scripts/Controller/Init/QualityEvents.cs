/*
 * Defines one event identifier, DetermineQuality, in the controller init namespace.
 */
using UnityEngine;


namespace Assets.Scripts.Controller.Init
{
    public enum QualityEvents
    {
        DetermineQuality,
    }
}
