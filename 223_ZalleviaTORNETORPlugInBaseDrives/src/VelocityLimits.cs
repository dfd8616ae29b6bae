/*
 * Computes the maximum speed of a controller and motor pair, and separately the speed an axis
 * allows. The shorter motor overloads fill in Normal for the missing modes and end in the
 * four-argument form. That form picks a formula by motor type from the controller's load voltage.
 * The axis overloads convert the axis's own velocity limit with the ratio. For certain linear
 * axes, a limit that shrinks as the working stroke grows can lower that velocity first.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Limits
{
    public class VelocityLimits
    {
        #region public static methods

        public static double GetMaximumVelocity(Controller controller, Motor motor)
        {
           return VelocityLimits.GetMaximumVelocity(controller, ControllerOperationMode.Normal, 
                                         motor, MotorOperationMode.Normal);
        }

        public static double GetMaximumVelocity(Controller controller, ControllerOperationMode controllerMode, Motor motor)
        {
            return VelocityLimits.GetMaximumVelocity(controller, controllerMode, 
                                         motor, MotorOperationMode.Normal);
        }

        /// <summary>As GetMaximumVelocity(controller, motor, motorMode) for the motor of an axis (the drive's limit is the motor's).</summary>
        public static double GetMaximumVelocity(Controller controller, Motor motor, MotorOperationMode motorMode, Axis axis)
        {
            return GetMaximumVelocity(controller, motor, motorMode);
        }

        public static double GetMaximumVelocity(Controller controller, Motor motor, MotorOperationMode motorMode)
        {
            return VelocityLimits.GetMaximumVelocity(controller, ControllerOperationMode.Normal, 
                                         motor, motorMode);
        }

        public static double GetMaximumVelocity(Controller controller, ControllerOperationMode controllerMode,
                                                 Motor motor, MotorOperationMode motorMode)
        {
            double vel;

            // LoadVoltage is read first, so it must be set even for motor types whose branch
            // doesn't use it.
            var uzk = controller.LoadVoltage.Value;

            switch (motor.MotorType.Value)
            {
                case MotorType.ServoMotor:

                    // Field weakening applies only when it is requested and a non-negative
                    // field-weakening current is set. Otherwise a servo falls through to the
                    // preliminary-control or plain EMKConstant formulas.
                    if (motorMode == MotorOperationMode.FieldWeakening
                        && motor.MaximumCurrentFieldWeakening != null
                        && motor.MaximumCurrentFieldWeakening.Value >= 0)
                    {
                        // The product of the two voltage roots is divided by the EMKConstant plus
                        // the inductive term L·I·√2·pole pairs, and 60/(2π) turns the result into
                        // revolutions per minute. If R·I·√2 exceeds the voltage, the second root
                        // is NaN, and Math.Min passes NaN through.
                        double velocityMotorConventional = (Math.Sqrt(uzk + motor.MotorResistor.Value *
                            motor.MaximumCurrentFieldWeakening.Value * Math.Sqrt(2)) *
                            Math.Sqrt(uzk - motor.MotorResistor.Value * motor.MaximumCurrentFieldWeakening.Value *
                            Math.Sqrt(2))) / (motor.EMKConstant.Value + motor.MotorInductor.Value *
                            motor.MaximumCurrentFieldWeakening.Value * Math.Sqrt(2) *
                            motor.PolePairs.Value) * 60 / 2 / Math.PI;
                        vel = Math.Min(velocityMotorConventional, motor.MaximumRotationSpeed.Value);
                    }
                    else if (motorMode == MotorOperationMode.PreliminaryControl &&
                             motor.PreliminaryControlEMKConstant.HasValue)
                    {
                        // Example: 560 V with constant 0.5 gives 560*60/(2π*0.5) ≈ 10695, which is
                        // then capped by MaximumRotationSpeed.
                        double velocityMotorConventional = (uzk * 60) / (2 * Math.PI * motor.PreliminaryControlEMKConstant.Value);
                        vel = Math.Min(velocityMotorConventional, motor.MaximumRotationSpeed.Value);
                    }
                    else
                    {
                        double velocityMotorConventional = (uzk * 60) / (2 * Math.PI * motor.EMKConstant.Value);
                        vel = Math.Min(velocityMotorConventional, motor.MaximumRotationSpeed.Value);
                    }
                    break;

                case MotorType.LinearMotor:
                case MotorType.DirectLinearDrive:

                    double velocityMotor = 0;

                    // Sinusoidal modulation uses the full efficiency-weighted voltage. Every other
                    // mode, including the Trapezoidal and PositioningList aliases of Normal, uses
                    // half of it times √3, which is about 0.866 of the sinusoidal value.
                    if (controllerMode == ControllerOperationMode.SinusoidalModulation)
                    {
                        velocityMotor = (controller.EfficiencyLoadVoltage.Value) * (uzk) * 60 / (2 * Math.PI * motor.EMKConstant.Value);
                    }
                    else
                    {
                        velocityMotor = (0.5 * controller.EfficiencyLoadVoltage.Value) * uzk * 60 * Math.Sqrt(3) / (2 * Math.PI * motor.EMKConstant.Value);
                    }
                    // Linear motors are also capped by MaximumRotationSpeed, not by
                    // MaximumVelocity.
                    vel = Math.Min(velocityMotor, motor.MaximumRotationSpeed.Value);
                    break;
                default:
                    // Any other motor type, a stepper among them, returns its stored
                    // MaximumVelocity without using the controller.
                    vel = motor.MaximumVelocity.Value;
                    break;

            }

            return vel;
        }

        /// <summary>
        /// Gets the maximum velocity computed by the axis properties.
        /// </summary>
        /// <param name="ratio">The gearbox ratio.</param>
        /// <returns>the maximum possible velocity</returns>
        /// <summary>
        /// As GetMaximumVelocity(axis, ratio, siWorkingStroke), in the form the CMMP-AS calls it with the axis setup, the
        /// connection shaft, the gear and the mounting kit (they don't enter the velocity limit: the axis, the ratio and the
        /// stroke do).
        /// </summary>
        public static double GetMaximumVelocity(Axis axis, double ratio, double siWorkingStroke,
            Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup axisSetup, MountingKit connectionShaft,
            double connectionShaftLength, Gear gear, MountingKit mountingKit)
        {
            return GetMaximumVelocity(axis, ratio, siWorkingStroke);
        }

        public static double GetMaximumVelocity(Axis axis, double ratio, double siWorkingStroke)
        {
            int axisOption;
            double workingStrokeUm, maximumVelocityNames;

            if (axis.Linear && axis.MechanicalType == 5)
            {
                // axisOption packs four IDs into one decimal code from thousands down to units:
                // IDs 1, 4, 1 and 7 give 1417. A missing GuidanceConstructionID makes it 0, which
                // matches no case.
                axisOption = (axis.GuidanceConstructionID == null ? 0 : axis.AxisTypeID.Value * 1000 +
                            axis.ForceTransferPrincipleID.Value * 100 +
                            axis.GuidanceID.Value * 10 +
                            axis.GuidanceConstructionID.Value);

                workingStrokeUm = siWorkingStroke * 1000;

                switch (axisOption)
                {
                    case 1411:
                    case 1412:
                    case 1414:
                    case 1417:
                    case 1441:
                    case 1447:

                        // Below MinimumLength the stroke-dependent limit is skipped and only
                        // MaximumVelocity applies.
                        if (workingStrokeUm >= axis.MinimumLength)
                        {

                            // Like the buckling limit in ForceLimits, this limit falls with
                            // 1/(NullLength+stroke)², and the Min lets it only lower
                            // MaximumVelocity*1000.
                            maximumVelocityNames = (1000 * axis.SpindlePitch.Value * (axis.EffectiveDiameter.Value *
                               Math.Pow(axis.EigenValueFlexuralVibration.Value, 2))) /
                               ((2 * Math.PI) * 4 * axis.SafetyFactorFlexuralVibration.Value) * 1 / Math.Pow(axis.NullLength.Value
                               + workingStrokeUm, 2) * Math.Sqrt(axis.EModuleSteel.Value / axis.MaterialDensity.Value);

                            return (Math.Min(maximumVelocityNames, (axis.MaximumVelocity.Value * 1000)) * 60 * ratio);
                        }

                        return (axis.MaximumVelocity.Value * 1000 * 60 * ratio);
                }
                // Any other code gets the same conversion as a stroke below MinimumLength.
                return (axis.MaximumVelocity.Value * 1000 * 60 * ratio);
            }
            else
            {
                // Non-linear axes, and linear axes of other mechanical types, get
                // MaximumVelocity*60*ratio/(2π): 1 with ratio 2 gives about 19.1.
                return (axis.MaximumVelocity.Value * 1000) / (2 * Math.PI) * 60 *
                    ratio / 1000;
            }
        }

        #endregion public static methods
    }
}
