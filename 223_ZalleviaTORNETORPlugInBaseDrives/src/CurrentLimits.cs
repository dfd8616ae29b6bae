/*
 * Estimates the peak and the continuous motor current an axis needs, and caps each at a ceiling
 * the caller supplies. Both calculations turn the axis load into current through the motor's
 * torque constant and the gear ratio, and add motor friction. The load is either shaft torque or
 * the stroke-limited axial force from ForceLimits, depending on the mechanical type. The peak
 * value also adds the current that accelerates the rotor. Both then apply a lower bound, a safety
 * factor, the ceiling and rounding. The overloads that take an axis setup, gear and mounting kit
 * pass through to the shorter ones.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Limits
{
    public class CurrentLimits
    {
        /// <summary>
        /// Gets the maximum current.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="gearRatio">The gear ratio.</param>
        /// <param name="maxAcceleration">The maximum acceleration.</param>
        /// <param name="minCurrent">The minimum current.</param>
        /// <param name="gearCorrection">if set to <c>true</c> [gear correction].</param>
        /// <param name="maximumCurrent">The maximum current.</param>
        /// <returns></returns>
        /// <summary>
        /// As GetMaximumCurrent above, in the form the EMCA calls it with the axis setup, the gear and the mounting kit
        /// (they don't enter the current limit: the axis, the ratio and the stroke do).
        /// </summary>
        public static double GetMaximumCurrent(Motor motor, Axis axis, double gearRatio, double maxAcceleration,
            double minCurrent, bool gearCorrection, double maximumCurrent, double siWorkingStroke,
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup, Gear gear, MountingKit mountingKit)
        {
            return GetMaximumCurrent(motor, axis, gearRatio, maxAcceleration, minCurrent, gearCorrection, maximumCurrent, siWorkingStroke);
        }

        public static double GetMaximumCurrent(Motor motor, Axis axis, double gearRatio, double maxAcceleration,
            double minCurrent, bool gearCorrection, double maximumCurrent, double siWorkingStroke)
        {
            // A null motor or axis, a stepper motor, a user-defined axis or an axis without a
            // mechanical type gets the caller's maximumCurrent back unchanged.
            if (motor == null || axis == null ||
                    motor.MotorType == MotorType.StepperMotor || axis.IsUserDefinedAxis ||
                    axis.MechanicalType == null)
            {
                return maximumCurrent;
            }

            var mechanicalType = axis.MechanicalType.Value;

            // MaximumDriveTorqueShaft is read for every type, so it must be set even for a
            // spindle. For a spindle it is replaced by torque from the limited axial force,
            // F·pitch/(2000π): 1000 with pitch 10 gives ≈ 1.59.
            var maximumDriveTorqueShaft = axis.MaximumDriveTorqueShaft.Value;
            if (mechanicalType == (int)MechanicalType.Spindle)
            {
                var maximumAxialForceLimited = ForceLimits.GetLimitedMaximumAxialForce(axis, siWorkingStroke);
                maximumDriveTorqueShaft = maximumAxialForceLimited * axis.SpindlePitch.Value / 2000 / Math.PI;
            }

            double torqueConstant = motor.TorqueConstant.Value;
            double resCurLoad = 0;

            // Shaft torque over torque constant times gear ratio gives the load current; a
            // mechanical type outside these cases leaves it at zero.
            switch (mechanicalType)
            {
                case (int)MechanicalType.Spindle:
                case (int)MechanicalType.ToothBeltElement:
                case (int)MechanicalType.Roller:

                    resCurLoad = maximumDriveTorqueShaft / (torqueConstant * gearRatio);
                    break;
                case (int)MechanicalType.Gear:
                    resCurLoad = maximumDriveTorqueShaft / (torqueConstant * gearRatio);
                    break;
            }

            // Accelerationtorque
            var inertiaMotor = motor.RotorMomentOfInertia.Value / 10000;  // convert from kgcm^2 to kgm^2
            double inertiaMechanic = 0;
            double torqueAcceleration = 0;

            // Acceleration torque is inertia times angular acceleration. A spindle converts linear
            // acceleration through 2π/pitch, and belts and rollers through 2/diameter, both times
            // gearRatio. A gear uses maxAcceleration directly. Example: 1 kgcm² (0.0001 kgm²),
            // pitch 10 mm, ratio 1 and acceleration 5 give 0.0001*2π*5/0.01 ≈ 0.314.
            switch (mechanicalType)
            {
                case (int)MechanicalType.Spindle:
                    double spindlePitchMeter = axis.SpindlePitch.Value / 1000; // convert from mm to m
                    torqueAcceleration = (inertiaMotor + inertiaMechanic) *
                            2 * Math.PI * gearRatio * maxAcceleration / spindlePitchMeter;
                    break;
                case (int)MechanicalType.ToothBeltElement:
                case(int)MechanicalType.Roller:

                    //Convert effective diameter from mm to m
                    double effectiveDiameterMeter = axis.EffectiveDiameter.Value /1000;
                    torqueAcceleration = (inertiaMotor + inertiaMechanic) *
                            2 * gearRatio * maxAcceleration / effectiveDiameterMeter;
                    break;
                case (int)MechanicalType.Gear:
                    torqueAcceleration = (inertiaMotor + inertiaMechanic) * maxAcceleration;
                    break;
            }

            // friction torque
            var frictionTorqueMotor = 0.0;
            // Motor friction counts only when all three values are present: the constant part plus
            // the speed-dependent part at maximum speed. Otherwise it adds nothing.
            if (motor.FrictionTorque.HasValue && motor.RotationSpeedDependentFriction.HasValue &&
                motor.MaximumRotationSpeed.HasValue)
            {
                frictionTorqueMotor = motor.FrictionTorque.Value +
                                      motor.RotationSpeedDependentFriction.Value*motor.MaximumRotationSpeed.Value;
            }

            // Acceleration and friction torque are converted with the torque constant alone,
            // without the gear ratio.
            resCurLoad += (torqueAcceleration + frictionTorqueMotor) / torqueConstant;

            // The floor comes before the safety factor, so the result is at least minCurrent times
            // 1.1 or 1.3, unless the ceiling is lower.
            if (resCurLoad < minCurrent)
            {
                resCurLoad = minCurrent;
            }

            if (gearCorrection)
            {
                resCurLoad *= 1.3;
            }
            else
            {
                resCurLoad *= 1.1;
            }
            // Example: a current of 2.0 with gear correction becomes 2.6; with maximumCurrent 2.5
            // the method returns 2.5, rounded to two decimals.
            return Math.Round(Math.Min(maximumCurrent, resCurLoad), 2);
        }

        /// <summary>
        /// Gets the rated current.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="gearRatio">The gear ratio.</param>
        /// <param name="minCurrent">The minimum current.</param>
        /// <param name="gearCorrection">if set to <c>true</c> [gear correction].</param>
        /// <param name="ratedCurrent">The rated current.</param>
        /// <returns></returns>
        /// <summary>
        /// As GetRatedCurrent above, in the form the CMMP-AS calls it with the axis setup, the gear and the mounting kit
        /// (they don't enter the current limit).
        /// </summary>
        public static double GetRatedCurrent(Motor motor, Axis axis, double gearRatio,
            double minCurrent, bool gearCorrection, double ratedCurrent, double siWorkingStroke,
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup, Gear gear, MountingKit mountingKit)
        {
            return GetRatedCurrent(motor, axis, gearRatio, minCurrent, gearCorrection, ratedCurrent, siWorkingStroke);
        }

        public static double GetRatedCurrent(Motor motor, Axis axis, double gearRatio,
            double minCurrent, bool gearCorrection, double ratedCurrent, double siWorkingStroke)
        {
            if (motor == null || axis == null ||
                motor.MotorType == MotorType.StepperMotor  || axis.IsUserDefinedAxis ||
                axis.MechanicalType == null)
            {
                return ratedCurrent;
            }

            // Unlike the peak current, no acceleration term enters here.
            var mechanicalType = axis.MechanicalType.Value;
            var torqueConstant = motor.TorqueConstant.Value;
            // DurationRatedForce, FrictionParameterZ1 and the limited axial force are read for
            // every type, so all must be set even though each branch uses only some of them.
            var durationRatedForce = axis.DurationRatedForce.Value;
            var frictionParameter = axis.FrictionParameterZ1.Value;
            var maximumAxialForceLimited = ForceLimits.GetLimitedMaximumAxialForce(axis, siWorkingStroke);

            double force;
            var resCurLoad = 0.0;
            
            switch (mechanicalType)
            {
                case (int)MechanicalType.Spindle:

                    var spindlePitchMeter = axis.SpindlePitch.Value / 1000; // convert from mm to m

                    // A spindle turns rated force plus friction into torque through pitch/(2π).
                    // Example: pitch 5 mm and forces 300 and 20 give 0.005*320/(2π) ≈ 0.255.
                    force = (spindlePitchMeter * (durationRatedForce + frictionParameter)) / (2 * Math.PI);
                    resCurLoad = force / (torqueConstant * gearRatio);
                    break;

                case (int)MechanicalType.ToothBeltElement:
                case (int)MechanicalType.Roller:

                    //Convert effective diameter from mm to m
                    var effectiveDiameterMeter = axis.EffectiveDiameter.Value / 1000;
                    // Belts and rollers apply the stroke-limited axial force at the effective
                    // radius, which is the diameter divided by 2.
                    force = (effectiveDiameterMeter * maximumAxialForceLimited) / 2;
                    resCurLoad = force / (torqueConstant * gearRatio);
                    break;

                case (int)MechanicalType.Gear:

                    // The gear case divides the force itself rather than a torque, then scales it
                    // by GearReductionERMB.
                    resCurLoad = maximumAxialForceLimited / (torqueConstant * gearRatio) * axis.GearReductionERMB.Value;
                    break;
            }

            var frictionTorqueMotor = 0.0;
            if (motor.FrictionTorque.HasValue && motor.RotationSpeedDependentFriction.HasValue &&
                motor.MaximumRotationSpeed.HasValue)
            {
                frictionTorqueMotor = motor.FrictionTorque.Value +
                                      motor.RotationSpeedDependentFriction.Value * motor.MaximumRotationSpeed.Value;
            }
            // Only friction is added here; there is no acceleration term.
            resCurLoad += frictionTorqueMotor / torqueConstant;

            if (resCurLoad < minCurrent)
            {
                resCurLoad = minCurrent;
            }

            if (gearCorrection)
            {
                resCurLoad *= 1.3;
            }
            else
            {
                resCurLoad *= 1.1;
            }

            // Same floor, factors and rounding as GetMaximumCurrent, capped by ratedCurrent.
            return Math.Round(Math.Min(ratedCurrent, resCurLoad), 2);
        }
    }
}
