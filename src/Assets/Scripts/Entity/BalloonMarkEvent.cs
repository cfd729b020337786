/*
 * Defines a one-member event enum whose only value is Slip.
 */
using UnityEngine;

namespace Assets.Scripts.Entity
{
    public enum BalloonMarkEvent
    {
        Slip
    }
}
