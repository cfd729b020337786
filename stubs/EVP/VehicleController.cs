// Stand-in for the EVP vehicle physics asset's VehicleController (asset not available here).
using UnityEngine;

namespace EVP
{
    /// <summary>
    /// The vehicle's driving settings and inputs, held as state: no physics runs here.
    /// </summary>
    public class VehicleController : MonoBehaviour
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
        public bool tractionControl;
        public float tractionControlRatio;
        public bool brakeAssist;
        public float brakeAssistRatio;
        public bool steeringLimit;
        public float steeringLimitRatio;
        public bool steeringAssist;
        public float steeringAssistRatio;

        public float steerInput;
        public bool skidEnabled;
        public bool skidProgress;
    }
}
