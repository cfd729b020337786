/*
 * On each collected coin, emits particles at 5 per second for about 0.2 s, stops emission, and 0.3
 * s later increments the last result's coin count and dispatches CoinChanged.
 */
using System.Collections;
using Assets.Scripts.Model;
using Assets.Scripts.Event;
using strange.extensions.mediation.impl;
using UnityEngine;

public class CoinParticlesControllerView : EventView
{
    [Inject]
    public IGameModel gameModel { get; set; }

    public void OnCoinCollected(strange.extensions.dispatcher.eventdispatcher.api.IEvent payload)
    {
        var currentEmission = GetComponent<ParticleSystem>().emission;
        currentEmission.rateOverTime = 5;

        StartCoroutine(StopParticles());
    }

    IEnumerator StopParticles()
    {
        // Realtime waits ignore Time.timeScale, so the count still updates while time is scaled to
        // 0.
        yield return new WaitForSecondsRealtime(0.201f);

        var currentEmission = GetComponent<ParticleSystem>().emission;
        currentEmission.rateOverTime = 0f;

        yield return new WaitForSecondsRealtime(0.3f);

        // The coin is counted only after the effect ends, about 0.5 s after collection.
        gameModel.LastResult.CollectedCoin++;
        dispatcher.Dispatch(GameEvent.CoinChanged);
    }
}
