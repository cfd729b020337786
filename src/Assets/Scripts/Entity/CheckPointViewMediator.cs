using Assets.Scripts.Model;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Keeps the checkpoint the car has reached, with the remaining time of that moment.
    /// </summary>
    public class CheckPointViewMediator : EventMediator<CheckPointViewView>
    {
        [Inject]
        public IGameModel gameModel { get; set; }

        public override void OnRegister()
        {
            view.dispatcher.AddListener(PlayerTriggerView.EnteredEvent, OnReached);
        }

        private void OnReached()
        {
            gameModel.LastCheckPoint = view.gameObject;
            gameModel.CheckPointTimeRemaining = gameModel.RemainingTime;
        }
    }
}
