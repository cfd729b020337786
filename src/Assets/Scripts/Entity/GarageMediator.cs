using Assets.Scripts.Event;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// Loads the current car under the garage when it registers and again on each vehicle change.
    /// </summary>
    public class GarageMediator : EventMediator<Garage>
    {
        public override void OnRegister()
        {
            dispatcher.AddListener(GameEvent.VehicleChanged, LoadCar);
            LoadCar();
        }

        private void LoadCar()
        {
            dispatcher.Dispatch(GameEvent.LoadCar, view.transform);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(GameEvent.VehicleChanged, LoadCar);
        }
    }
}
