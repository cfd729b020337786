/*
 * Sets the vehicle's skid flags from trigger contacts: entering or staying in any trigger enables
 * skidding, and leaving one disables it and clears skid progress. Each handler does nothing while
 * no controller is assigned.
 */
using UnityEngine;
using UnityEngine.Audio;
using EVP;

public class WheelRoadTester : MonoBehaviour
{
    public VehicleController vehicleController;

    void OnTriggerExit(Collider other)
    {
        if (vehicleController)
        {
            vehicleController.skidEnabled = false;
            vehicleController.skidProgress = false;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (vehicleController)
        {
            vehicleController.skidEnabled = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (vehicleController)
        {
            vehicleController.skidEnabled = true;
        }
    }
}
