using Assets.Scripts.Enum;
using Assets.Scripts.Event;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// The car has left the road and cannot go on: the run fails as Stuck.
    /// </summary>
    public class FailPlaneMediator : EventMediator<FailPlane>
    {
        public override void OnRegister()
        {
            view.dispatcher.AddListener(PlayerTriggerView.EnteredEvent, OnFell);
        }

        private void OnFell()
        {
            dispatcher.Dispatch(GameEvent.Failed, FailType.Stuck);
        }
    }
}
