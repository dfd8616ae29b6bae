/*
 * Adds null-tolerant queries on a domain Motor and converts it to the simulation IMotor contract.
 * Most type checks combine three tests: a non-null motor, a motor that is not user-defined, and a
 * case-insensitive prefix of TypeCode. A user-defined motor therefore never matches a type family.
 * Convert builds a ClosedLoopMotor, which copies the motor values once and, unlike the query
 * methods, needs a non-null motor.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using MotorType = Zallevia.ClosedLoopSimulation.Contracts.MotorType;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods
{
    internal static class MotorExtensionMethods
    {
        public static bool IsUserDefined(this Motor motor)
        {
            return motor != null && motor.IsUserDefinedMotor;
        }

        public static bool HasMultiTurnEncoder(this Motor motor)
        {
            // A missing (null) encoder flag counts as no encoder.
            return motor != null && (motor.HasMultiTurnEncoder ?? false);
        }

        public static bool HasSingleTurnEncoder(this Motor motor)
        {
            return motor != null && (motor.HasSingleTurnEncoder ?? false);
        }

        public static bool IsElgl(this Motor motor)
        {
            // StartsWith with OrdinalIgnoreCase means a TypeCode starting with elgl in lower case
            // also matches.
            var result = motor != null && 
                motor.IsUserDefinedMotor == false &&
                motor.TypeCode.StartsWith("ELGL", StringComparison.OrdinalIgnoreCase);

            return result;
        }

        public static bool IsEmms(this Motor motor)
        {
            // Here a null motor yields true, while every other check in this class returns false
            // for null.
            var result = motor == null ||
                (motor.IsUserDefinedMotor == false &&
                motor.TypeCode.StartsWith("EMMS", StringComparison.OrdinalIgnoreCase));

            return result;
        }

        public static bool IsEmme(this Motor motor)
        {
            var result = motor != null &&
                motor.IsUserDefinedMotor == false &&
                motor.TypeCode.StartsWith("EMME", StringComparison.OrdinalIgnoreCase);

            return result;
        }

        public static bool IsFha(this Motor motor)
        {
            var result = motor != null &&
                motor.IsUserDefinedMotor == false && 
                motor.TypeCode.StartsWith("FHA", StringComparison.OrdinalIgnoreCase);

            return result;
        }

        public static bool IsMtr(this Motor motor)
        {
            var result = motor != null &&
                motor.IsUserDefinedMotor == false &&
                motor.TypeCode.StartsWith("MTR", StringComparison.OrdinalIgnoreCase);

            return result;
        }

        public static bool HasEncoderWithStoreCapabilities(this Motor motor)
        {
            // Requires a motor that is not user-defined, with a single-turn or multi-turn flag set
            // and an EnDat or Hiperface flag set. Comparing with == true treats null flags as
            // false.
            var result = motor != null &&
                motor.IsUserDefinedMotor == false &&
                (motor.HasSingleTurnEncoder == true || motor.HasMultiTurnEncoder == true) &&
                (motor.HasEnDatEncoder == true || motor.HasHiperfaceEncoder == true);

            return result;
        }

        public static IMotor Convert(this Motor motor)
        {
            return new ClosedLoopMotor(motor);
        }

        internal class ClosedLoopMotor : IMotor
        {
            public ClosedLoopMotor(Motor motor)
            {
                // MotorType stays null when the source has no value; otherwise the value is cast
                // to the contracts enum.
                if (motor.MotorType.HasValue)
                {
                    MotorType = (MotorType)motor.MotorType;
                }

                RotorMomentOfInertia = motor.RotorMomentOfInertia;
                MotorInductor = motor.MotorInductor;
                MotorResistor = motor.MotorResistor;
                ComputingTimeMeasuringSystem = motor.ComputingTimeMeasuringSystem;
                EMKConstant = motor.EMKConstant;
                TorqueConstant = motor.TorqueConstant;
                MaximumTorque = motor.MaximumTorque;
                TypeCode = motor.TypeCode;
            }

            public string TypeCode { get; }
            public MotorType? MotorType { get; }
            public double? RotorMomentOfInertia { get; }
            public double? MotorInductor { get; }
            public double? MotorResistor { get; }
            public double? ComputingTimeMeasuringSystem { get; }
            public double? EMKConstant { get; }
            public double? TorqueConstant { get; }
            public double? MaximumTorque { get; }
        }
    }
}
