/*
 * Plays the assigned coin or fix-item particle system when the matching collection handler is
 * called.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class CollectibleVfxView : EventView
{
    public ParticleSystem CoinVfx;
    public ParticleSystem FixItemVfx;

    public void OnCoinCollected()
    {
        CoinVfx.Play();
    }

    public void OnFixItemCollected()
    {
        FixItemVfx.Play();
    }
}
