/*
 * Defines two event identifiers for requesting and then finalizing a photo effect.
 */
using UnityEngine;

public enum PhotoEffectEvent
{
    RequestPhotoEffect,
    FinalizePhotoEffect,
}
