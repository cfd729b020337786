using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Ends the run when the car reaches the finish: the state becomes Completed, as FailedCommand
    /// ends a failed run, so the clock stops and a second entry does nothing; then Success.
    /// </summary>
    public class FinishPointMediator : EventMediator<FinishPoint>
    {
        [Inject]
        public IGameModel gameModel { get; set; }

        public override void OnRegister()
        {
            view.dispatcher.AddListener(PlayerTriggerView.EnteredEvent, OnReached);
        }

        private void OnReached()
        {
            gameModel.State = GameState.Completed;
            dispatcher.Dispatch(GameEvent.Success);
        }
    }
}
