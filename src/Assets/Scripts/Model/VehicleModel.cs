using System.Collections.Generic;
using Assets.Scripts.Enum;
using Assets.Scripts.Model.Vo;
using EVP;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The vehicle list, the chosen vehicle, its instance, the loaded car bundles and the camera
    /// settings.
    /// </summary>
    public class VehicleModel : IVehicleModel
    {
        private List<VehicleVo> _vehicles;

        public VehicleVo CurrentVehicle { get; private set; }
        public GameObject Vehicle { get; set; }
        public Dictionary<string, AssetBundle> BundleMap { get; private set; }
        public CameraMode CameraMode { get; set; }
        public bool IsReverseCameraOn { get; set; }

        public VehicleModel()
        {
            BundleMap = new Dictionary<string, AssetBundle>();
        }

        /// <summary>
        /// Reads the vehicle list from the text resource of that name. Each login loads the data
        /// and then every car bundle afresh, so the bundle map starts empty.
        /// </summary>
        public void LoadData(string name)
        {
            var text = Resources.Load<TextAsset>(name).text;
            _vehicles = JsonUtility.FromJson<VoList<VehicleVo>>(text).Items;
            BundleMap.Clear();
        }

        public void SetById(int id)
        {
            CurrentVehicle = _vehicles.Find(vehicle => vehicle.Id == id);
        }

        public void SetCamera(CameraMode mode)
        {
            CameraMode = mode;
        }

        public void SetReverseCamera(bool on)
        {
            IsReverseCameraOn = on;
        }

        /// <summary>
        /// Puts the vehicle at the point's position and rotation, at rest.
        /// </summary>
        public void ResetPositions(Transform point)
        {
            Vehicle.transform.position = point.position;
            Vehicle.transform.rotation = point.rotation;
            var body = Vehicle.GetComponent<Rigidbody>();
            body.velocity = Vector3.zero;
            body.angularVelocity = Vector3.zero;
        }

        public void Enable()
        {
            Vehicle.GetComponent<VehicleController>().enabled = true;
        }

        public void Disable()
        {
            Vehicle.GetComponent<VehicleController>().enabled = false;
        }

        /// <summary>
        /// Shows the saved state on the vehicle: its colour, when it has one.
        /// </summary>
        public void SetUpgrades(VehicleStateVo state)
        {
            if (state != null && state.Color != null)
            {
                Vehicle.GetComponent<VehicleColorController>().ChangeColorById(state.Color, false);
            }
        }
    }
}
