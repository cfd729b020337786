/*
 * Copies a vehicle preset onto a VehicleController and its WheelColliders, reads preset lists from
 * JSON, and writes a built-in preset list out as JSON. ParseValues and WriteDefaultValues both use
 * the VehicleConfigurations shape, so a file written by WriteDefaultValues can be read back by
 * ParseValues. ConfigureVehicle takes one VehicleConfigurationInfo, such as an entry of that list.
 * It pushes the InternalConf values onto the controller, then the WheelConf values and both
 * friction curves onto every wheel. Nothing is cached between calls; each call reads straight from
 * the arguments it is given.
 */
using Assets.Scripts.Controller.Base;
using System.IO;
using EVP;
using UnityEngine;

namespace Assets.Scripts.Config
{
    /// <summary>
    /// The class holds no fields, so calls share no state and may run in any order.
    /// </summary>
    public static class VehicleConfigurationTools
    {


        /// <summary>
        /// Applies one preset to a vehicle. Controller settings come from InternalConf, and every
        /// wheel in Wheels gets the same mass, damping, suspension and friction values, so front
        /// and rear wheels cannot differ through this method. Controller, Wheels and
        /// ConfigurationInfo must be non-null. An empty Wheels array changes only the controller.
        /// Values are copied as they are, with no range checks, so a preset with maxSteerAngle = 20
        /// sets exactly 20 on the controller.
        /// </summary>
        public static void ConfigureVehicle(VehicleController Controller, WheelCollider[] Wheels, VehicleConfigurationInfo ConfigurationInfo)
        {
            // Read once so the 22 controller assignments below all use one reference.
            var InternalConf = ConfigurationInfo.InternalConf;
            Controller.maxSpeedForward = InternalConf.maxSpeedForward;
            Controller.maxSpeedReverse = InternalConf.maxSpeedReverse;
            Controller.tireFriction = InternalConf.tireFriction;
            Controller.antiRoll = InternalConf.antiRoll;
            Controller.rollingResistance = InternalConf.rollingResistance;
            Controller.maxSteerAngle = InternalConf.maxSteerAngle;
            Controller.aeroDrag = InternalConf.aeroDrag;
            Controller.aeroDownforce = InternalConf.aeroDownforce;
            Controller.maxDriveForce = InternalConf.maxDriveForce;
            Controller.forceCurveShape = InternalConf.forceCurveShape;
            Controller.maxDriveSlip = InternalConf.maxDriveSlip;
            Controller.driveForceToMaxSlip = InternalConf.driveForceToMaxSlip;
            Controller.maxBrakeForce = InternalConf.maxBrakeForce;
            Controller.brakeForceToMaxSlip = InternalConf.brakeForceToMaxSlip;
            Controller.tractionControl = InternalConf.tractionControl;
            Controller.tractionControlRatio = InternalConf.tractionControlRatio;
            Controller.brakeAssist = InternalConf.brakeAssist;
            Controller.brakeAssistRatio = InternalConf.brakeAssistRatio;
            Controller.steeringLimit = InternalConf.steeringLimit;
            Controller.steeringLimitRatio = InternalConf.steeringLimitRatio;
            Controller.steeringAssist = InternalConf.steeringAssist;
            Controller.steeringAssistRatio = InternalConf.steeringAssistRatio;
            // Each wheel is written in full on every call, so calling again with another preset
            // replaces the values set here rather than merging with them.
            for (int i = 0; i < Wheels.Length; i++)
            {
                var Wheel = Wheels[i];
                Wheel.mass = ConfigurationInfo.WheelConf.WheelMass;
                Wheel.wheelDampingRate = ConfigurationInfo.WheelConf.WheelDampingRate;
                Wheel.suspensionDistance = ConfigurationInfo.WheelConf.SuspensionDistance;

                // JointSpring is a struct, so suspensionSpring returns a copy. The copy is edited
                // and then assigned back; without that assignment the wheel would stay unchanged.
                // Fields not set here, such as targetPosition, keep the wheel's current value.
                JointSpring suspensionSpring = Wheel.suspensionSpring;
                suspensionSpring.damper = ConfigurationInfo.WheelConf.SuspensionDamper;
                suspensionSpring.spring = ConfigurationInfo.WheelConf.SuspensionSpring;
                Wheel.suspensionSpring = suspensionSpring;

                // WheelFrictionCurve is a struct too and is read, edited and written back the same
                // way. Friction force rises with slip to extremumValue at extremumSlip, then moves
                // toward asymptoteValue at asymptoteSlip, and stiffness scales the whole curve.
                // With the default sideways values, the force peaks at 1 at slip 0.2 and falls to
                // 0.75 at slip 0.5.
                WheelFrictionCurve sidewaysFriction = Wheel.sidewaysFriction;
                sidewaysFriction.extremumSlip = ConfigurationInfo.SidewaysFriction.ExtremumSlip;
                sidewaysFriction.extremumValue = ConfigurationInfo.SidewaysFriction.ExtremumValue;
                sidewaysFriction.asymptoteSlip = ConfigurationInfo.SidewaysFriction.AsymptoteSlip;
                sidewaysFriction.asymptoteValue = ConfigurationInfo.SidewaysFriction.AsymptoteValue;
                sidewaysFriction.stiffness = ConfigurationInfo.SidewaysFriction.Stiffness;
                Wheel.sidewaysFriction = sidewaysFriction;
                // Forward friction has its own curve. With the default forward values the peak of
                // 1 comes at slip 0.4 and drops to 0.5 at slip 0.8, a longer rise than the
                // sideways curve.
                WheelFrictionCurve forwardFriction = Wheel.forwardFriction;
                forwardFriction.extremumSlip = ConfigurationInfo.ForwardFriction.ExtremumSlip;
                forwardFriction.extremumValue = ConfigurationInfo.ForwardFriction.ExtremumValue;
                forwardFriction.asymptoteSlip = ConfigurationInfo.ForwardFriction.AsymptoteSlip;
                forwardFriction.asymptoteValue = ConfigurationInfo.ForwardFriction.AsymptoteValue;
                forwardFriction.stiffness = ConfigurationInfo.ForwardFriction.Stiffness;
                Wheel.forwardFriction = forwardFriction;
            }
        }

        /// <summary>
        /// Turns JSON text into a VehicleConfigurations list. Keys in the JSON must match the
        /// serialized member names, such as Configurations, VehicleName, InternalConf, WheelConf,
        /// ForwardFriction, SidewaysFriction and their fields, for values to be picked up.
        /// </summary>
        public static VehicleConfigurations ParseValues(string JsonData)
        {
            return JsonUtility.FromJson<VehicleConfigurations>(JsonData);
        }
        /// <summary>
        /// Builds five presets in code, in the order MonsterNew, Carrier, Truck, Van, Armored, and
        /// writes them as one JSON object to Path. The output has the same shape that ParseValues
        /// reads.
        /// </summary>
        public static void WriteDefaultValues(string Path)
        {
            VehicleConfigurations configurations = new VehicleConfigurations();

            // MonsterNew differs from the other four in tireFriction 2.5 where they use 2,
            // antiRoll 0.1 where they use 0.086, and rollingResistance 0.2 where they use 0.13.
            configurations.Configurations.Add(new VehicleConfigurationInfo
            {
                VehicleName = "MonsterNew",
                InternalConf = new InternalConfiguration
                {
                    maxSpeedForward = 15f,
                    maxSpeedReverse = 10f,
                    tireFriction = 2.5f,
                    antiRoll = 0.1f,
                    rollingResistance = 0.2f,
                    maxSteerAngle = 20f,
                    aeroDrag = 2.71f,
                    aeroDownforce = 2f,
                    maxDriveForce = 3780f,
                    forceCurveShape = 0.25f,
                    maxDriveSlip = 1f,
                    driveForceToMaxSlip = 500f,
                    maxBrakeForce = 6500f,
                    brakeForceToMaxSlip = 500f,
                    tractionControl = true,
                    tractionControlRatio = 1f,
                    brakeAssist = true,
                    brakeAssistRatio = 1f,
                    steeringLimit = true,
                    steeringLimitRatio = 0.5f,
                    steeringAssist = false,
                    steeringAssistRatio = 0.5f
                },
                WheelConf = new WheelConfiguration
                {
                    WheelMass = 400f,
                    WheelDampingRate = 0.25f,
                    SuspensionDistance = 0.3f,
                    SuspensionSpring = 18000,
                    SuspensionDamper = 3000
                },
                ForwardFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.4f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.8f,
                    AsymptoteValue = 0.5f,
                    Stiffness = 1f
                },
                SidewaysFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.2f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.5f,
                    AsymptoteValue = 0.75f,
                    Stiffness = 1f
                }
            });
            // Carrier keeps the shared values but softens the suspension damper to 2000 while
            // keeping the spring at 18000.
            configurations.Configurations.Add(new VehicleConfigurationInfo
            {
                VehicleName = "Carrier",
                InternalConf = new InternalConfiguration
                {
                    maxSpeedForward = 15f,
                    maxSpeedReverse = 10f,
                    tireFriction = 2f,
                    antiRoll = 0.086f,
                    rollingResistance = 0.13f,
                    maxSteerAngle = 20f,
                    aeroDrag = 2.71f,
                    aeroDownforce = 2f,
                    maxDriveForce = 3780f,
                    forceCurveShape = 0.25f,
                    maxDriveSlip = 1f,
                    driveForceToMaxSlip = 500f,
                    maxBrakeForce = 6500f,
                    brakeForceToMaxSlip = 500f,
                    tractionControl = true,
                    tractionControlRatio = 1f,
                    brakeAssist = true,
                    brakeAssistRatio = 1f,
                    steeringLimit = true,
                    steeringLimitRatio = 0.5f,
                    steeringAssist = false,
                    steeringAssistRatio = 0.5f
                },
                WheelConf = new WheelConfiguration
                {
                    WheelMass = 400f,
                    WheelDampingRate = 0.25f,
                    SuspensionDistance = 0.3f,
                    SuspensionSpring = 18000,
                    SuspensionDamper = 2000f
                },
                ForwardFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.4f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.8f,
                    AsymptoteValue = 0.5f,
                    Stiffness = 1f
                },
                SidewaysFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.2f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.5f,
                    AsymptoteValue = 0.75f,
                    Stiffness = 1f
                }
            });
            // Truck raises maxSpeedForward to 16 and uses a WheelMass of 20 where every other
            // preset uses 400.
            configurations.Configurations.Add(new VehicleConfigurationInfo
            {
                VehicleName = "Truck",
                InternalConf = new InternalConfiguration
                {
                    maxSpeedForward = 16f,
                    maxSpeedReverse = 10f,
                    tireFriction = 2f,
                    antiRoll = 0.086f,
                    rollingResistance = 0.13f,
                    maxSteerAngle = 20f,
                    aeroDrag = 2.71f,
                    aeroDownforce = 2f,
                    maxDriveForce = 3780f,
                    forceCurveShape = 0.25f,
                    maxDriveSlip = 1f,
                    driveForceToMaxSlip = 500f,
                    maxBrakeForce = 6500f,
                    brakeForceToMaxSlip = 500f,
                    tractionControl = true,
                    tractionControlRatio = 1f,
                    brakeAssist = true,
                    brakeAssistRatio = 1f,
                    steeringLimit = true,
                    steeringLimitRatio = 0.5f,
                    steeringAssist = false,
                    steeringAssistRatio = 0.5f
                },
                WheelConf = new WheelConfiguration
                {
                    WheelMass = 20f,
                    WheelDampingRate = 0.25f,
                    SuspensionDistance = 0.3f,
                    SuspensionSpring = 18000,
                    SuspensionDamper = 3000
                },
                ForwardFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.4f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.8f,
                    AsymptoteValue = 0.5f,
                    Stiffness = 1f
                },
                SidewaysFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.2f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.5f,
                    AsymptoteValue = 0.75f,
                    Stiffness = 1f
                }
            });
            // Van raises maxSpeedForward to 17 and, like Carrier, uses a damper of 2000.
            configurations.Configurations.Add(new VehicleConfigurationInfo
            {
                VehicleName = "Van",
                InternalConf = new InternalConfiguration
                {
                    maxSpeedForward = 17f,
                    maxSpeedReverse = 10f,
                    tireFriction = 2f,
                    antiRoll = 0.086f,
                    rollingResistance = 0.13f,
                    maxSteerAngle = 20f,
                    aeroDrag = 2.71f,
                    aeroDownforce = 2f,
                    maxDriveForce = 3780f,
                    forceCurveShape = 0.25f,
                    maxDriveSlip = 1f,
                    driveForceToMaxSlip = 500f,
                    maxBrakeForce = 6500f,
                    brakeForceToMaxSlip = 500f,
                    tractionControl = true,
                    tractionControlRatio = 1f,
                    brakeAssist = true,
                    brakeAssistRatio = 1f,
                    steeringLimit = true,
                    steeringLimitRatio = 0.5f,
                    steeringAssist = false,
                    steeringAssistRatio = 0.5f
                },
                WheelConf = new WheelConfiguration
                {
                    WheelMass = 400f,
                    WheelDampingRate = 0.25f,
                    SuspensionDistance = 0.3f,
                    SuspensionSpring = 18000,
                    SuspensionDamper = 2000
                },
                ForwardFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.4f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.8f,
                    AsymptoteValue = 0.5f,
                    Stiffness = 1f
                },
                SidewaysFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.2f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.5f,
                    AsymptoteValue = 0.75f,
                    Stiffness = 1f
                }
            });
            // Armored matches Van's speed of 17 but has the stiffest damper, 4000. All five
            // presets share the same drive, brake, assist and friction-curve values.
            configurations.Configurations.Add(new VehicleConfigurationInfo
            {
                VehicleName = "Armored",
                InternalConf = new InternalConfiguration
                {
                    maxSpeedForward = 17f,
                    maxSpeedReverse = 10f,
                    tireFriction = 2f,
                    antiRoll = 0.086f,
                    rollingResistance = 0.13f,
                    maxSteerAngle = 20f,
                    aeroDrag = 2.71f,
                    aeroDownforce = 2f,
                    maxDriveForce = 3780f,
                    forceCurveShape = 0.25f,
                    maxDriveSlip = 1f,
                    driveForceToMaxSlip = 500f,
                    maxBrakeForce = 6500f,
                    brakeForceToMaxSlip = 500f,
                    tractionControl = true,
                    tractionControlRatio = 1f,
                    brakeAssist = true,
                    brakeAssistRatio = 1f,
                    steeringLimit = true,
                    steeringLimitRatio = 0.5f,
                    steeringAssist = false,
                    steeringAssistRatio = 0.5f
                },
                WheelConf = new WheelConfiguration
                {
                    WheelMass = 400f,
                    WheelDampingRate = 0.25f,
                    SuspensionDistance = 0.3f,
                    SuspensionSpring = 18000,
                    SuspensionDamper = 4000
                },
                ForwardFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.4f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.8f,
                    AsymptoteValue = 0.5f,
                    Stiffness = 1f
                },
                SidewaysFriction = new FrictionConfiguration
                {
                    ExtremumSlip = 0.2f,
                    ExtremumValue = 1f,
                    AsymptoteSlip = 0.5f,
                    AsymptoteValue = 0.75f,
                    Stiffness = 1f
                }
            });
            // ToJson is called without pretty printing, so the file is one line of JSON.
            // File.WriteAllText creates the file or overwrites an existing one, and throws if the
            // folder in Path does not exist.
            System.IO.File.WriteAllText(Path, JsonUtility.ToJson(configurations));
        }
    }
}
