using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// The place in the garage scene where the player's car stands.
    /// </summary>
    public class Garage : EventView
    {
    }
}
