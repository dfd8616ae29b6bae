/*
 * Wraps a domain Axis record in an object that implements the closed-loop simulation IAxis
 * contract. Convert is the entry point: it builds a ClosedLoopAxis, whose constructor reads each
 * axis value once and stores it in its own property. The wrapper then holds a snapshot, so later
 * edits to the source Axis do not reach it. The source Axis must not be null, because the
 * constructor reads its members without a check.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods
{
    internal static class AxisExtensionMethods
    {
        /// <summary>
        /// Each call returns a new ClosedLoopAxis, so two calls on the same axis give two
        /// independent snapshots.
        /// </summary>
        public static IAxis Convert(this Axis axis)
        {
            return new ClosedLoopAxis(axis);
        }

        /// <summary>
        /// Properties mirror the domain Axis one to one, and nullable values are copied as they
        /// are, null included, so consumers must handle missing data themselves.
        /// </summary>
        internal class ClosedLoopAxis : IAxis
        {
            /// <summary>
            /// Copies all 35 values in one pass; every property has to be assigned here, because
            /// all but two are get-only and cannot be set later.
            /// </summary>
            public ClosedLoopAxis(Axis axis)
            {
                Size = axis.Size;
                // The source member is named Linear; it is exposed here as IsLinear.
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
                // Integer-coded values such as this one, ThreeMassOscillatorModel and
                // CriterionSpeedController are copied as raw numbers and are not converted.
                MechanicalType = axis.MechanicalType;
                GainMarginPositionControllerDraft = axis.GainMarginPositionControllerDraft;
                ThreeMassOscillatorModel = axis.ThreeMassOscillatorModel;
                StiffnessBallScrewNut = axis.StiffnessBallScrewNut;
                DampingBallScrewNut = axis.DampingBallScrewNut;
                CriterionSpeedController = axis.CriterionSpeedController;
            }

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

            /// <summary>
            /// These two ball screw nut values are the only properties with public setters, so a
            /// caller can overwrite the copied values after construction without touching the
            /// source Axis.
            /// </summary>
            public double? StiffnessBallScrewNut { get; set; }
            public double? DampingBallScrewNut { get; set; }
            public int? CriterionSpeedController { get; }
        }
    }
}
