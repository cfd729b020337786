/*
 * Drives the car exhaust flame from CarExhaustEvents. Particles start disabled at registration. A
 * play request turns on the steady flame and starts a countdown to a short burst. A stop request
 * cancels pending countdowns and fades the flame out.
 */
using strange.extensions.mediation.impl;

public class CarExhaustControllerMediator : EventMediator<CarExhaustControllerView>
{
    public override void OnRegister()
    {
        view.DisableParticles();

        dispatcher.AddListener(CarExhaustEvents.RequestPlayExhaustAnim, OnExhaustAnimRequested);
        dispatcher.AddListener(CarExhaustEvents.RequestStopExhaustAnim, OnExhaustAnimStopRequested);
    }

    public override void OnRemove()
    {
        dispatcher.RemoveListener(CarExhaustEvents.RequestPlayExhaustAnim, OnExhaustAnimRequested);
        dispatcher.RemoveListener(CarExhaustEvents.RequestStopExhaustAnim, OnExhaustAnimStopRequested);
    }

    private void OnExhaustAnimStopRequested(strange.extensions.dispatcher.eventdispatcher.api.IEvent payload)
    {
        // Stops any running CountDownForParticles, so a pending burst cannot re-enable the flame
        // after this stop.
        StopAllCoroutines();
        view.DisableParticles();
    }

    private void OnExhaustAnimRequested(strange.extensions.dispatcher.eventdispatcher.api.IEvent payload)
    {
        view.EnableParticles();
        // Every play request starts its own countdown, and earlier ones are not cancelled here.
        StartCoroutine(CountDownForParticles());
    }

    System.Collections.IEnumerator CountDownForParticles()
    {
        // The burst starts 0.07–0.12 s after the request and lasts 0.07 s; then EnableParticles
        // restores the steady rate and lifetime.
        yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0.07f, 0.12f));

        view.CreateBurst();

        yield return new UnityEngine.WaitForSeconds(0.07f);

        view.EnableParticles();
    }
}
