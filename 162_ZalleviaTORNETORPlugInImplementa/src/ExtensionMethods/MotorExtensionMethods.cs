/*
 * Null-tolerant queries on a database Motor, plus its conversion to the simulation's IMotor. The
 * flag queries treat a null motor or a null flag as false. The type checks compare the start of
 * TypeCode without regard to case and answer false for user-defined motors. Convert copies the
 * electrical and mechanical values into a read-only ClosedLoopMotor.
 */
using System;
using Zallevia.ClosedLoopSimulation.Contracts;
using MotorType = Zallevia.ClosedLoopSimulation.Contracts.MotorType;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    internal static class MotorExtensionMethods
    {
        public static bool IsUserDefined(this Motor motor)
        {
            return motor?.IsUserDefinedMotor ?? false;
        }

        public static bool HasMultiTurnEncoder(this Motor motor)
        {
            return motor?.HasMultiTurnEncoder ?? false;
        }

        public static bool HasSingleTurnEncoder(this Motor motor)
        {
            return motor?.HasSingleTurnEncoder ?? false;
        }

        public static bool IsElgl(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            // OrdinalIgnoreCase means lower-case or mixed-case type codes with this prefix also
            // match.
            return motor.TypeCode.StartsWith("ELGL", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEmms(this Motor motor)
        {
            // Unlike the other type checks, a missing motor counts as a match here and returns
            // true.
            if (motor == null)
                return true;

            if (motor.IsUserDefinedMotor)
                return false;

            return motor.TypeCode.StartsWith("EMMS", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEmme(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            return motor.TypeCode.StartsWith("EMME", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsFha(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            return motor.TypeCode.StartsWith("FHA", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsMtr(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            return motor.TypeCode.StartsWith("MTR", StringComparison.OrdinalIgnoreCase);
        }

        public static bool HasEncoderWithStoreCapabilities(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            // True when the motor has a single-turn or multi-turn encoder and the EnDat or
            // Hiperface flag is set; any null flag counts as false. For example, single-turn true,
            // EnDat null and Hiperface true gives true.
            return ((motor.HasSingleTurnEncoder ?? false) || (motor.HasMultiTurnEncoder ?? false)) &&
                   ((motor.HasEnDatEncoder ?? false) || (motor.HasHiperfaceEncoder ?? false));
        }

        /// <summary>
        /// Each call builds a new snapshot, and the motor is dereferenced with no null check,
        /// unlike the queries above.
        /// </summary>
        public static IMotor Convert(this Motor motor)
        {
            return new ClosedLoopMotor(motor);
        }

        internal class ClosedLoopMotor : IMotor
        {
            public ClosedLoopMotor(Motor motor)
            {
                // The enum cast keeps the numeric value, so both MotorType enums must use the same
                // numbers for the same motor types.
                MotorType = (MotorType?)motor.MotorType;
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
