/*
 * Builds the current vehicle from its bundle, which must already be in vehicleModel.BundleMap
 * under the path from the vehicle's name. The prefab is instantiated under the Transform passed as
 * event data, placed at its local origin with identity rotation, configured from
 * GameConfig.VehicleConfs when that is set, and stored as the model's vehicle; the command then
 * flags the car as loaded and dispatches CarLoaded and HideLoader.
 */
using Assets.Scripts.Config;
using Assets.Scripts.Event;
using Assets.Scripts.Helpers;
using Assets.Scripts.Model;
using AssetBundles;
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.context.api;
using Assets.Scripts.Enum;
using Assets.Scripts.View.Game;
using EVP;

namespace Assets.Scripts.Controller.Load
{
    public class LoadCarCommand : EventCommand
    {
        [Inject(ContextKeys.CONTEXT_VIEW)]
        public GameObject contextView { get; set; }
        [Inject]
        public IVehicleModel vehicleModel { get; set; }
        [Inject]
        public ISceneModel sceneModel { get; set; }
        
        private Transform view;
        private AssetBundle _assetBundle;
   
       

        private string _bundleName;
        public override void Execute()
        {
            // Retain keeps the command alive past Execute; Release comes at the end of CreateCar.
            Retain();
            view = evt.data as Transform;
            var monoBehaviour = contextView.GetComponent<ContextView>();
           
            _bundleName = Utility.GetAssetBundlePath(vehicleModel.CurrentVehicle.Name);
            if (vehicleModel.BundleMap.ContainsKey(_bundleName))
            {
                CreateCar();
                return;
            }
        }

        private void CreateCar()
        {
            _assetBundle = vehicleModel.BundleMap[_bundleName];
            var vehicle = _assetBundle.LoadAsset<GameObject>(vehicleModel.CurrentVehicle.Name);
            if (vehicle == null)
            {
                return;
            }
            // DestroyImmediate removes the previous car at once, before the new instance is
            // created.
            Object.DestroyImmediate(vehicleModel.Vehicle);
            
            var carRootObject = Object.Instantiate(vehicle, view);
            carRootObject.transform.localPosition = Vector3.zero;
            carRootObject.transform.rotation = Quaternion.identity;

            if (GameConfig.VehicleConfs != null)
            {
                var vehicleController = carRootObject.GetComponent<VehicleController>();
                var wheelColliders = carRootObject.GetComponentsInChildren<WheelCollider>();

                var info =
                    GameConfig.VehicleConfs.Configurations.Find(x => x.VehicleName.Equals(vehicleModel.CurrentVehicle.Name));

                // Configured while inactive; SetActive(true) then runs the components' OnEnable
                // with the configured values.
                carRootObject.SetActive(false);
                VehicleConfigurationTools.ConfigureVehicle(vehicleController, wheelColliders, info);
                carRootObject.SetActive(true);
            }

            vehicleModel.Vehicle = carRootObject;

            sceneModel.CarLoaded = true;
            dispatcher.Dispatch(GameEvent.CarLoaded);
            dispatcher.Dispatch(ScreenEvent.HideLoader);
            
            view = null;
            Release();
        }
        
    }



}
