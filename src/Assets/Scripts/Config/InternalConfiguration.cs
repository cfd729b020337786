/*
 * Plain serializable data for one vehicle's controller tuning, held as InternalConf inside
 * VehicleConfigurationInfo and so stored with the other handling profiles in their JSON.
 */
using System;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// Settings copied onto the vehicle controller, named like its fields.
    /// </summary>
    [Serializable]
    public class InternalConfiguration
    {
        public float maxSpeedForward;
        public float maxSpeedReverse;
        public float tireFriction;
        public float antiRoll;
        public float rollingResistance;
        public float maxSteerAngle;
        public float aeroDrag;
        public float aeroDownforce;
        public float maxDriveForce;
        public float forceCurveShape;
        public float maxDriveSlip;
        public float driveForceToMaxSlip;
        public float maxBrakeForce;
        public float brakeForceToMaxSlip;
        /// <summary>
        /// Each assist or limit switch is followed by the ratio that goes with it.
        /// </summary>
        public bool tractionControl;
        public float tractionControlRatio;
        public bool brakeAssist;
        public float brakeAssistRatio;
        public bool steeringLimit;
        public float steeringLimitRatio;
        public bool steeringAssist;
        public float steeringAssistRatio;
    }
}
