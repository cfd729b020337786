/*
 * Defines a one-member event enum whose only value is AnimationEnd.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Scripts.Entity
{
    public enum RouteLineViewEvent
    {
        AnimationEnd
    }
}
