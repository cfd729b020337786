using Assets.Scripts.Config;
using Assets.Scripts.Enum;
using Assets.Scripts.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// A level object that acts when the player's car enters its trigger while the run is playing:
    /// it dispatches EnterEvent on its own dispatcher.
    /// </summary>
    public class PlayerTriggerView : EventView
    {
        internal const string EnteredEvent = "ENTERED_EVENT";

        [Inject]
        public IGameModel gameModel { get; set; }

        protected virtual object EnterEvent
        {
            get { return EnteredEvent; }
        }

        void OnTriggerEnter(Collider other)
        {
            if (gameModel.State == GameState.Playing && other.CompareTag(GameConfig.PlayerTag))
            {
                dispatcher.Dispatch(EnterEvent);
            }
        }
    }
}
