using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace GhostCar
{
    /// <summary>
    /// Sits on the vehicle and records its position every frame until StopRecording; SaveValues
    /// keeps the recording with the run's time and outcome.
    /// </summary>
    public class GhostCarView : EventView
    {
        public List<Vector3> Positions = new List<Vector3>();
        public bool Failed;
        public float ElapsedTime;

        private bool recording = true;

        private void Update()
        {
            if (recording)
            {
                Positions.Add(transform.position);
            }
        }

        public void StopRecording()
        {
            recording = false;
        }

        public void SaveValues(bool failed, float elapsedTime)
        {
            Failed = failed;
            ElapsedTime = elapsedTime;
        }
    }
}
