using System.Collections;
using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Gives the level model its view, loads the car into the level, runs the run clock while
    /// playing and answers the start requests: a direct start, or the ready-steady-go countdown.
    /// </summary>
    public class LevelMediator : EventMediator<LevelView>
    {
        private const int CountDownTicks = 3;

        [Inject]
        public ILevelModel levelModel { get; set; }

        [Inject]
        public IGameModel gameModel { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        public override void OnRegister()
        {
            levelModel.LevelView = view;
            dispatcher.AddListener(TimerEvents.RequestDirectStart, OnDirectStart);
            dispatcher.AddListener(TimerEvents.RequestRSGTimer, OnRSGTimer);
            dispatcher.Dispatch(GameEvent.LoadCar, view.transform);
        }

        void Update()
        {
            if (gameModel.State != GameState.Playing)
            {
                return;
            }
            gameModel.CurrentTime += Time.deltaTime;
            gameModel.RemainingTime -= Time.deltaTime;
            if (gameModel.RemainingTime <= 0)
            {
                dispatcher.Dispatch(GameEvent.Failed, FailType.TimeisUp);
            }
        }

        private void OnDirectStart()
        {
            StartCoroutine(StartNextFrame());
        }

        /// <summary>
        /// Play starts a frame later, after the level's scene loads have finished: their callback
        /// sets the state back to Ready.
        /// </summary>
        private IEnumerator StartNextFrame()
        {
            yield return null;
            gameModel.State = GameState.Playing;
        }

        private void OnRSGTimer()
        {
            StartCoroutine(CountDown());
        }

        /// <summary>
        /// Counts in real time, since the game time is frozen until play starts.
        /// </summary>
        private IEnumerator CountDown()
        {
            dispatcher.Dispatch(TimerEvents.RSGTimerStart);
            for (var tick = 0; tick < CountDownTicks; tick++)
            {
                yield return new WaitForSecondsRealtime(GameConfig.CountDownTickDuration);
            }
            Time.timeScale = 1;
            vehicleModel.Enable();
            gameModel.State = GameState.Playing;
            dispatcher.Dispatch(TimerEvents.RSGTimerComplete);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(TimerEvents.RequestDirectStart, OnDirectStart);
            dispatcher.RemoveListener(TimerEvents.RequestRSGTimer, OnRSGTimer);
        }
    }
}
