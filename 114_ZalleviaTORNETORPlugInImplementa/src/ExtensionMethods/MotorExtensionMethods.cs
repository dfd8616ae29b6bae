/*
 * Adds checks on database Motor records that accept a null motor, and adapts a Motor to the
 * closed-loop IMotor contract. The type checks test TypeCode for a case-insensitive ordinal prefix
 * and return false for user-defined motors. The encoder checks treat an unset value as false. The
 * alias makes MotorType mean the closed-loop contract's enum throughout this file.
 */
using System;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using MotorType = Zallevia.ClosedLoopSimulation.Contracts.MotorType;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
{
    internal static class MotorExtensionMethods
    {
        public static bool IsUserDefined(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.IsUserDefinedMotor;
        }

        public static bool HasMultiTurnEncoder(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.HasMultiTurnEncoder.GetValueOrDefault(false);
        }

        public static bool HasSingleTurnEncoder(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.HasSingleTurnEncoder.GetValueOrDefault(false);
        }

        public static bool IsElgl(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            // The prefix test ignores case, so lower-case codes starting with elgl also match.
            return motor.TypeCode.StartsWith("ELGL", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A null motor counts as EMMS here, unlike every other check in this class, which returns
        /// false for null.
        /// </summary>
        public static bool IsEmms(this Motor motor)
        {
            if (motor == null)
                return true;

            if(motor.IsUserDefinedMotor)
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

            // This needs a turn encoder of either kind and an EnDat or Hiperface interface.
            // Single-turn true with EnDat unset and Hiperface true gives true, while multi-turn
            // true with both interfaces unset gives false.
            return (motor.HasSingleTurnEncoder.GetValueOrDefault() || motor.HasMultiTurnEncoder.GetValueOrDefault()) && 
                (motor.HasEnDatEncoder.GetValueOrDefault() || motor.HasHiperfaceEncoder.GetValueOrDefault());
        }

        /// <summary>
        /// Unlike the checks above, Convert does not test for null, so a null motor throws in the
        /// ClosedLoopMotor constructor.
        /// </summary>
        public static IMotor Convert(this Motor motor)
        {
            return new ClosedLoopMotor(motor);
        }

        internal class ClosedLoopMotor : IMotor
        {
            public ClosedLoopMotor(Motor motor)
            {
                // An unset motor type stays null. A set one is cast to the contract enum by its
                // numeric value, so both enums must use the same numbers.
                if (motor.MotorType.HasValue)
                {
                    MotorType = (MotorType) motor.MotorType.Value;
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
