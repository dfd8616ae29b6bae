/*
 * Adapts a database Axis record to the closed-loop simulation's IAxis contract. Convert wraps the
 * record in a ClosedLoopAxis, whose constructor copies each IAxis property once. All copied values
 * are value types, so the result is a snapshot that does not follow later changes to the Axis.
 * Values pass through unchanged, with no unit conversion, defaults or checks, and null values stay
 * null.
 */
using System;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
{
    internal static class AxisExtensionMethods
    {
        /// <summary>
        /// The extension call does not check for null, so a null Axis throws NullReferenceException
        /// at the first read in the constructor.
        /// </summary>
        public static IAxis Convert(this Axis axis)
        {
            return new ClosedLoopAxis(axis);
        }

        /// <summary>
        /// Only StiffnessBallScrewNut and DampingBallScrewNut have setters, so they are the only
        /// values a caller can change after conversion, and the rest keep what was copied here.
        /// </summary>
        internal class ClosedLoopAxis : IAxis
        {
            public ClosedLoopAxis(Axis axis)
            {
                // Assignments follow the source names one to one, except that Linear maps to
                // IsLinear. A property added to IAxis must also be assigned here, or as a get-only
                // auto-property it keeps its default value.
                Size = axis.Size;
                IsLinear = axis.Linear;
                IsUserDefinedAxis = axis.IsUserDefinedAxis;
                FeedConstant = axis.FeedConstant;
                EffectiveDiameter = axis.EffectiveDiameter;
                FrictionParameterZ1 = axis.FrictionParameterZ1;
                FrictionParameterZ2 = axis.FrictionParameterZ2;
                GearReductionERMB = axis.GearReductionERMB;
                MassGuidance = axis.MassGuidance;
                MassSpecific = axis.MassSpecific;
                MaximumDriveTorqueShaft = axis.MaximumDriveTorqueShaft;
                MomentOfInertiaActuator = axis.MomentOfInertiaActuator;
                MomentOfInertiaBSide = axis.MomentOfInertiaBSide;
                MomentOfInertiaSpindle = axis.MomentOfInertiaSpindle;
                NoiseTransmission = axis.NoiseTransmission;
                NullLength = axis.NullLength;
                NullLengthL06 = axis.NullLengthL06;
                NullLengthL13 = axis.NullLengthL13;
                NullLengthL14 = axis.NullLengthL14;
                PhaseNoiseTransmission = axis.PhaseNoiseTransmission;
                PhaseStabilityPositionController = axis.PhaseStabilityPositionController;
                PhaseStabilitySpeedController = axis.PhaseStabilitySpeedController;
                RemainingStrokeCover = axis.RemainingStrokeCover;
                RemainingStrokeMount = axis.RemainingStrokeMount;
                SpindlePitch = axis.SpindlePitch;
                Stiffness = axis.Stiffness;
                StrokeDependingInertia = axis.StrokeDependingInertia;
                ToothBeltConstant = axis.ToothBeltConstant;
                DurationRatedForce = axis.DurationRatedForce;
                MechanicalType = axis.MechanicalType;
                GainMarginPositionControllerDraft = axis.GainMarginPositionControllerDraft;
                ThreeMassOscillatorModel = axis.ThreeMassOscillatorModel;
                StiffnessBallScrewNut = axis.StiffnessBallScrewNut;
                DampingBallScrewNut = axis.DampingBallScrewNut;
                CriterionSpeedController = axis.CriterionSpeedController;
            }

            /// <summary>
            /// Size, MechanicalType, ThreeMassOscillatorModel and CriterionSpeedController are
            /// nullable ints, the two flags are plain bools, and every other value is a nullable
            /// double.
            /// </summary>
            public int? Size { get; }
            public bool IsUserDefinedAxis { get; }
            public bool IsLinear { get; }
            public double? FeedConstant { get; }
            public double? EffectiveDiameter { get; }
            public double? FrictionParameterZ1 { get; }
            public double? FrictionParameterZ2 { get; }
            public double? GearReductionERMB { get; }
            public double? MassGuidance { get; }
            public double? MassSpecific { get; }
            public double? MaximumDriveTorqueShaft { get; }
            public double? MomentOfInertiaActuator { get; }
            public double? MomentOfInertiaBSide { get; }
            public double? MomentOfInertiaSpindle { get; }
            public double? NoiseTransmission { get; }
            public double? NullLength { get; }
            public double? NullLengthL06 { get; }
            public double? NullLengthL13 { get; }
            public double? NullLengthL14 { get; }
            public double? PhaseNoiseTransmission { get; }
            public double? PhaseStabilityPositionController { get; }
            public double? PhaseStabilitySpeedController { get; }
            public double? RemainingStrokeCover { get; }
            public double? RemainingStrokeMount { get; }
            public double? SpindlePitch { get; }
            public double? Stiffness { get; }
            public double? StrokeDependingInertia { get; }
            public double? ToothBeltConstant { get; }
            public double? DurationRatedForce { get; }
            public int? MechanicalType { get; }
            public double? GainMarginPositionControllerDraft { get; }
            public int? ThreeMassOscillatorModel { get; }
            public double? StiffnessBallScrewNut { get; set; }
            public double? DampingBallScrewNut { get; set; }
            public int? CriterionSpeedController { get; }
        }
    }
}
