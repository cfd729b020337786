// Stand-in for the EVP vehicle physics asset's engine sound (asset not available here).
using System;
using UnityEngine;

namespace EVP
{
    /// <summary>
    /// The engine sound of a vehicle, played by its audio source.
    /// </summary>
    [Serializable]
    public class EngineAudio
    {
        public AudioSource engineSource;

        public void StopEngineAudio()
        {
            if (engineSource != null)
            {
                engineSource.Stop();
            }
        }
    }
}
