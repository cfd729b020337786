/*
 * Connects VehicleDecalController to the vinyl-shop events and to the player's saved decals for
 * the current vehicle. On register it initializes the view, then applies the saved vinyls. That
 * order matters because SetVinyls walks the map that Initialize builds. Preview events show a
 * single vinyl item. Ending a preview reapplies the saved set, so an unsaved preview is replaced.
 * Category selection asks the view for a camera focus, and that request is relayed back out as
 * GameEvent.CameraFocus.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.View.Menu.Garage;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Scripts.View.Car
{
    public class VehicleDecalMediator : EventMediator
    {
        [Inject]
        public VehicleDecalController view { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        [Inject]
        public IPlayerModel playerModel { get; set; }

        public override void OnEnabled()
        {
        }

        public override void OnRegister()
        {
            this.view.Initialize();
            this.SetInitialVinyls();

            this.dispatcher.AddListener(VinylShopEvent.PreviewVinyl, this.OnPreviewVinyl);
            this.dispatcher.AddListener(VinylShopEvent.EndPreviewVinyl, this.OnEndPreviewVinyl);
            this.dispatcher.AddListener(VinylShopEvent.OnCategorySelect, this.OnCategorySelect);
            // The view raises CameraFocus on its own dispatcher, so the mediator listens there in
            // order to relay it.
            this.view.dispatcher.AddListener(GameEvent.CameraFocus, this.OnCameraFocus);
        }

        public override void OnRemove()
        {
            this.dispatcher.RemoveListener(VinylShopEvent.PreviewVinyl, this.OnPreviewVinyl);
            this.dispatcher.RemoveListener(VinylShopEvent.EndPreviewVinyl, this.OnEndPreviewVinyl);
            this.dispatcher.RemoveListener(VinylShopEvent.OnCategorySelect, this.OnCategorySelect);
        }

        private void OnCameraFocus(IEvent payload)
        {
            // The whole IEvent from the view is passed on as data, so listeners get an IEvent
            // whose data is the part GameObject.
            this.dispatcher.Dispatch(GameEvent.CameraFocus, payload);
        }

        private void OnCategorySelect(IEvent payload)
        {
            this.view.FocusCameraToPart((VehicleVinylCategories)payload.data);
        }

        private void OnEndPreviewVinyl(IEvent payload)
        {
            this.SetInitialVinyls();
        }

        private void SetInitialVinyls()
        {
            var playerVehicleData = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id);

            // With no player record, the decals keep their current state, which right after
            // Initialize means all hidden.
            if (playerVehicleData != null)
            {
                view.SetVinyls(playerVehicleData.Vinyls);
            }
        }

        private void OnPreviewVinyl(IEvent payload)
        {
            this.view.Preview((VehicleVinylItem)payload.data);
        }
    }
}
