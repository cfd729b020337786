using System;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The player's owned items, saved with the player.
    /// </summary>
    [Serializable]
    public class Inventory
    {
    }
}
