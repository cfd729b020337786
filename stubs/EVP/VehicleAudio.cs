// Stand-in for the EVP vehicle physics asset's VehicleAudio (asset not available here).
using UnityEngine;

namespace EVP
{
    /// <summary>
    /// The vehicle's sounds; the engine sound is the one the game stops.
    /// </summary>
    public class VehicleAudio : MonoBehaviour
    {
        public EngineAudio newEngineSound = new EngineAudio();
    }
}
