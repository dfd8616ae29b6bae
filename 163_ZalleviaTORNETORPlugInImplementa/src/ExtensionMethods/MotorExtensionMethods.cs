/*
 * Answers questions about a database motor record and converts it for the closed-loop simulation.
 * The predicates treat a null motor as having nothing and return false, except IsEmms, which
 * returns true for null. The type-family checks also return false for user-defined motors and
 * otherwise compare the start of TypeCode with a fixed prefix, ignoring case. Convert copies the
 * electrical and mechanical values into a read-only ClosedLoopMotor snapshot.
 */
using Motor = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ExtensionMethods
{
    using System;
    using Zallevia.ClosedLoopSimulation.Contracts;
    using MotorType = Zallevia.ClosedLoopSimulation.Contracts.MotorType;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

    internal static class MotorExtensionMethods
    {
        public static bool IsUserDefined(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.IsUserDefinedMotor;
        }

        /// <summary>
        /// Encoder flags are nullable, and an unknown value counts as false; unlike the type
        /// checks, these two encoder queries do not exclude user-defined motors.
        /// </summary>
        public static bool HasMultiTurnEncoder(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.HasMultiTurnEncoder ?? false;
        }

        public static bool HasSingleTurnEncoder(this Motor motor)
        {
            if (motor == null)
                return false;

            return motor.HasSingleTurnEncoder ?? false;
        }

        public static bool IsElgl(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            // Ordinal, case-insensitive prefix test, so a lowercase type code also matches; a null
            // TypeCode on a catalogue motor throws NullReferenceException from StartsWith.
            return motor.TypeCode.StartsWith("ELGL", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEmms(this Motor motor)
        {
            if (motor == null) //!!!User-defined should be replaced by EMMS, but maybe due to other reasons the motor was not found
                return true;

            // User-defined motors are never EMMS, even though a missing motor is treated as one.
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

        /// <summary>
        /// True only for catalogue motors that have a single- or multi-turn encoder and whose
        /// encoder is EnDat or Hiperface. Each unknown flag counts as false, so for example a
        /// multi-turn motor with both protocol flags null gives false.
        /// </summary>
        public static bool HasEncoderWithStoreCapabilities(this Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
                return false;

            return ((motor.HasSingleTurnEncoder ?? false) || (motor.HasMultiTurnEncoder ?? false)) &&
                   ((motor.HasEnDatEncoder ?? false) || (motor.HasHiperfaceEncoder ?? false));
        }

        public static IMotor Convert(this Motor motor)
        {
            return new ClosedLoopMotor(motor);
        }

        internal class ClosedLoopMotor : IMotor
        {
            /// <summary>
            /// MotorType is cast between two enum types by underlying number, not by name, so the
            /// two enums must keep matching values; a number with no named member still converts
            /// without error. A null motor throws NullReferenceException here.
            /// </summary>
            public ClosedLoopMotor(Motor motor)
            {
                // enum to enum!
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
