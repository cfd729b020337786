/*
 * Defines two event identifiers, Picked and End, in the entity namespace.
 */
using UnityEngine;

namespace Assets.Scripts.Entity
{
    public enum CoinViewEvent
    {
        Picked,
        End
    }
}
