using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;
using DG.Tweening;

public class CarExhaustControllerView : EventView
{
    public List<ParticleSystem> particles;

    [Header("Sound FXs")]
    public AudioSource burstSoundFX;
    public AudioSource flameLoopSoundFX;
    public int emissionRate = 150;
    public float lifeTime = 0.05f;

    /// <summary>
    /// Fallback for unassigned fields. It needs at least two AudioSources on this object, in order:
    /// burst first, then loop. With fewer than two, indexing throws.
    /// </summary>
    private void Awake()
    {
        if (burstSoundFX == null || flameLoopSoundFX == null)
        {
            burstSoundFX = GetComponents<AudioSource>()[0];
            flameLoopSoundFX = GetComponents<AudioSource>()[1];
        }
    }

    /// <summary>
    /// Fades start lifetime to 0 over 0.3 s and only then stops emission. Particle module structs
    /// write through to the system, so the local copies still take effect. The fade carries this
    /// view as its id, so a later EnableParticles can stop it.
    /// </summary>
    public void DisableParticles()
    {
        foreach (ParticleSystem loopParticle in particles)
        {
            var currentLifeTime = loopParticle.main.startLifetimeMultiplier;

            // The tween works on a local copy of the multiplier and pushes it back on each update.
            DOTween.To(() => currentLifeTime, x => currentLifeTime = x, 0, 0.3f)
                .SetId(this)
                .OnUpdate(() =>
                {
                    var mainModule = loopParticle.main;
                    mainModule.startLifetimeMultiplier = currentLifeTime;
                })
                .OnComplete(() => {
                    var emissionModule = loopParticle.emission;
                    emissionModule.rateOverTime = 0;
                });
        }
    }

    /// <summary>
    /// Steady flame: emissionRate per second with a 0.4 lifetime multiplier. A fade still running
    /// from DisableParticles is stopped first, so it cannot put the flame out.
    /// </summary>
    public void EnableParticles()
    {
        DOTween.Kill(this);
        foreach (ParticleSystem loopParticle in particles)
        {
            var currentEmission = loopParticle.emission;
            currentEmission.rateOverTime = emissionRate;

            ParticleSystem.MainModule main = loopParticle.main;
            main.startLifetimeMultiplier = 0.4f;
        }
    }

    /// <summary>
    /// Burst: ten times the rate (1500 with the default 150) and a short 0.13 lifetime.
    /// </summary>
    public void CreateBurst()
    {
        foreach (ParticleSystem loopParticle in particles)
        {
            var currentEmission = loopParticle.emission;
            currentEmission.rateOverTime = emissionRate * 10;

            ParticleSystem.MainModule main = loopParticle.main;
            main.startLifetimeMultiplier = 0.13f;
        }
    }
}
