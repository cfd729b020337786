using System.Collections.Generic;
using Assets.Scripts.Enum;
using Assets.Scripts.Model.Vo;
using UnityEngine;

namespace Assets.Scripts.Model
{
    /// <summary>
    /// The vehicle list, the chosen vehicle, its instance, the loaded car bundles and the camera
    /// settings.
    /// </summary>
    public interface IVehicleModel
    {
        VehicleVo CurrentVehicle { get; }
        GameObject Vehicle { get; set; }
        Dictionary<string, AssetBundle> BundleMap { get; }
        CameraMode CameraMode { get; set; }
        bool IsReverseCameraOn { get; set; }

        void LoadData(string name);
        void SetById(int id);
        void SetCamera(CameraMode mode);
        void SetReverseCamera(bool on);
        void ResetPositions(Transform point);
        void Enable();
        void Disable();
        void SetUpgrades(VehicleStateVo state);
    }
}
