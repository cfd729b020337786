/*
 * Applies the player's car colour through VehicleColorController, driven by game and paint-shop
 * events. When a car loads, it applies the saved colour for the current vehicle, or the prefab's
 * default colour if none is saved. Preview and change events apply the VehicleColor in the payload
 * with animation. Ending a preview stops all tweens and snaps back to the saved or default colour
 * without animation. OnRemove detaches the same four listeners that OnRegister adds.
 */
using Assets.ScriptableObjects;
using Assets.Scripts.Event;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Vo;
using Assets.Scripts.View.Menu.Garage;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace Assets.Scripts.View.Car
{
    public class VehicleColorControllerMediator : EventMediator
    {
        [Inject]
        public VehicleColorController view { get; set; }

        [Inject]
        public IVehicleModel vehicleModel { get; set; }

        [Inject]
        public IPlayerModel playerModel { get; set; }

        public override void OnRegister()
        {
            dispatcher.AddListener(GameEvent.CarLoaded, CarLoaded);
            dispatcher.AddListener(PaintShopEvent.ChangeColor, OnColorChanged);
            dispatcher.AddListener(PaintShopEvent.PreviewColor, OnColorPreview);
            dispatcher.AddListener(PaintShopEvent.EndPreviewColor, OnPreviewEnded);
        }

        private void CarLoaded(IEvent payload)
        {
            // This returns null when the player has no record for the current vehicle, which is
            // why it is checked below.
            var playerVehicleData = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id);

            // The id stays empty when there is neither a saved colour nor a default. GetItem then
            // returns a new VehicleColor, so ChangeColor still receives an object.
            var colorId = string.Empty;

            if (playerVehicleData == null || playerVehicleData.Color == null)
            {
                if (vehicleModel.Vehicle != null)
                {
                    var vehicleColorController = vehicleModel.Vehicle.GetComponent<VehicleColorController>();
                    if (vehicleColorController != null && vehicleColorController.defaultColor != null)
                    {
                        colorId = vehicleColorController.defaultColor.id;
                    }

                }
            }
            else
            {
                colorId = playerVehicleData.Color;
            }

            view.ChangeColorById(colorId, false);
        }

        void OnPreviewEnded(IEvent payload)
        {
            // Tweens are killed first so that a running preview animation cannot keep writing
            // material values over the colour restored below.
            view.KillPaintingTweens();

            // This assumes the player has a record for the current vehicle. Only a missing colour
            // id falls back to the default.
            var colorId = playerModel.GetVehicleById(vehicleModel.CurrentVehicle.Id).Color;

            if (colorId == null)
            {
                colorId = vehicleModel.Vehicle.GetComponent<VehicleColorController>().defaultColor.id;
            }
            view.ChangeColorById(colorId, false);
        }

        void OnColorPreview(IEvent payload)
        {
            // The payload data must be a VehicleColor. ChangeColor's default animate=true gives
            // the tweened transition.
            view.ChangeColor((VehicleColor)payload.data);
        }

        void OnColorChanged(IEvent payload)
        {
            view.ChangeColor((VehicleColor)payload.data);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener(GameEvent.CarLoaded, CarLoaded);
            dispatcher.RemoveListener(PaintShopEvent.ChangeColor, OnColorChanged);
            dispatcher.RemoveListener(PaintShopEvent.PreviewColor, OnColorPreview);
            dispatcher.RemoveListener(PaintShopEvent.EndPreviewColor, OnPreviewEnded);
        }
    }
}
