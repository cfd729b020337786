/*
 * Checks vehicle effects on a car spawned by a loaded level: button steering, exhaust flame
 * bursts, coin and fix-item effects, and the crash explosion. LoadLevelCar boots, loads the level,
 * runs 2 s and returns the vehicle; State reduces a particle system to "rate/lifetime" so a
 * sequence of frames can be compared as strings.
 */
using System.Collections.Generic;
using Assets.Scripts.Config;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using EVP;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class VehicleEffectsTests : GameTest
    {
        private GameObject LoadLevelCar()
        {
            Boot();
            Dispatch(GameEvent.LoadLevel);
            Run(2);
            return Get<IVehicleModel>().Vehicle;
        }

        private static string State(ParticleSystem particles)
        {
            // Reads the constant emission rate and the start lifetime multiplier, for example
            // "150/0.4".
            return particles.emission.rateOverTime.constant + "/" + particles.main.startLifetimeMultiplier;
        }

        [Fact]
        public void SteeringEasesToHeldSideAndBackFaster()
        {
            LoadLevelCar();
            var steering = Object.FindObjectOfType<ButtonSteeringView>();
            Assert.Equal(GameConfig.SteerMaxAngle, steering.controller.maxSteerAngle);
            steering.rightButton.pressed = true;
            Run(0.5f);
            // Holding right for 0.5 s eases the input to 0.6–0.7; releasing for the same time
            // brings it back to at most 0.05, so it returns faster than it builds up.
            Assert.InRange(steering.controller.steerInput, 0.6f, 0.7f);
            steering.rightButton.pressed = false;
            Run(0.5f);
            Assert.InRange(steering.controller.steerInput, 0f, 0.05f);
            steering.leftButton.pressed = true;
            Run(0.5f);
            Assert.InRange(steering.controller.steerInput, -0.7f, -0.6f);
        }

        [Fact]
        public void ExhaustFlamesBurstAndStopOnRequest()
        {
            var flame = LoadLevelCar().GetComponentInChildren<CarExhaustControllerView>().particles[0];
            var states = new List<string> { State(flame) };
            Dispatch(CarExhaustEvents.RequestPlayExhaustAnim);
            for (int frame = 0; frame < 9; frame++)
            {
                states.Add(State(flame));
                Run(Frame);
            }
            // The flame starts off and is at "150/0.4" in the three samples after the request.
            Assert.Equal(new[] { "0/0", "150/0.4", "150/0.4", "150/0.4" }, states.GetRange(0, 4));
            // The "1500/0.13" burst shows up at sample 4 or 5 and is over by sample 9.
            Assert.InRange(states.IndexOf("1500/0.13"), 4, 5);
            Assert.Equal("150/0.4", states[9]);
            Dispatch(CarExhaustEvents.RequestStopExhaustAnim);
            Run(0.5f);
            Assert.Equal("0/0", State(flame));
            // A second stop while already stopped, then a new play request, must still bring the
            // flame back to "150/0.4".
            Dispatch(CarExhaustEvents.RequestStopExhaustAnim);
            Run(Frame);
            Dispatch(CarExhaustEvents.RequestPlayExhaustAnim);
            Run(0.5f);
            Assert.Equal("150/0.4", State(flame));
        }

        [Fact]
        public void CollectedCoinPlaysEffectAndCountsHalfSecondLaterInRealTime()
        {
            LoadLevelCar();
            var vfx = Object.FindObjectOfType<CollectibleVfxView>();
            var particles = Object.FindObjectOfType<CoinParticlesControllerView>();
            var coins = Get<IGameModel>().LastResult;
            var emission = particles.GetComponent<ParticleSystem>().emission;
            var changes = 0;
            particles.dispatcher.AddListener(GameEvent.CoinChanged, () => changes++);
            // Time is frozen so the coin steps below can only finish on unscaled time.
            Time.timeScale = 0;
            Dispatch(CollectibleVfxEvents.CoinCollected);
            Assert.Equal(new object[] { true, 5f }, new object[] { vfx.CoinVfx.isPlaying, emission.rateOverTime.constant });
            Run(0.4f);
            // After 0.4 s the particle emission has stopped but the coin is not yet counted; after
            // 0.6 s it is counted exactly once, so the count happens between 0.4 and 0.6 s.
            Assert.Equal(new object[] { 0f, 0, 0 }, new object[] { emission.rateOverTime.constant, changes, coins.CollectedCoin });
            Run(0.2f);
            Assert.Equal(new[] { 1, 1 }, new[] { changes, coins.CollectedCoin });
            Dispatch(CollectibleVfxEvents.FixItemCollected);
            Assert.True(vfx.FixItemVfx.isPlaying);
        }

        [Fact]
        public void CarExplodesOnHitFasterThanFiveOnly()
        {
            var car = LoadLevelCar();
            var explosion = car.GetComponent<VehicleExplosionView>();
            var results = 0;
            explosion.dispatcher.AddListener("RESULT_EVENT", () => results++);
            System.Func<string> state = () => car.GetComponent<VehicleController>().enabled + " " + explosion.ExplosionParticleRig.activeSelf + " " + results;
            car.SendMessage("OnCollisionEnter", new Collision(new Vector3(3, 0, 4)));
            // A hit of magnitude exactly 5, from (3, 0, 4), leaves the car driving and raises no
            // result.
            Assert.Equal("True False 0", state());
            car.SendMessage("OnCollisionEnter", new Collision(new Vector3(0, 0, 5.1f)));
            // A 5.1 hit disables the controller, shows the explosion rig and raises one result
            // event.
            Assert.Equal("False True 1", state());
            var velocity = explosion.mRigidBody.velocity;
            car.SendMessage("OnCollisionEnter", new Collision(new Vector3(0, 8, 0)));
            Assert.Equal("False True 1", state());
            // A later hit of magnitude 8 changes nothing: no second result and no new velocity
            // impulse.
            Assert.Equal(velocity, explosion.mRigidBody.velocity);
            Assert.NotEqual(Vector3.zero, explosion.mRigidBody.velocity);
            foreach (var tyre in explosion.Tyres)
            {
                var rigidbody = tyre.GetComponent<Rigidbody>();
                // Each tyre is detached with its collider enabled, unparented, non-kinematic and
                // already moving.
                Assert.True(tyre.GetComponent<SphereCollider>().enabled && tyre.transform.parent == null && !rigidbody.isKinematic && rigidbody.velocity != Vector3.zero);
            }
        }
    }
}
