/*
 * Converts a database Axis into the closed-loop simulation's IAxis by copying each value once into
 * a ClosedLoopAxis. The wrapper keeps no reference to the source, so later edits to the Axis are
 * not seen. Nullable values pass through as they are, with no defaults filled in, so a missing
 * value on the Axis stays null here. Only the two ball screw nut values can be changed after
 * conversion.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    internal static class AxisExtensionMethods
    {
        /// <summary>
        /// Each call builds a new wrapper, and the axis is dereferenced directly with no null
        /// check.
        /// </summary>
        public static IAxis Convert(this Axis axis)
        {
            return new ClosedLoopAxis(axis);
        }

        /// <summary>
        /// Convert hands this out typed as IAxis, so callers of Convert reach only the members that
        /// interface declares.
        /// </summary>
        internal class ClosedLoopAxis : IAxis
        {
            /// <summary>
            /// Reads every value from axis in one pass. A new IAxis member needs both a property
            /// here and an assignment in this constructor; otherwise it stays at its default, which
            /// is null for nullable members.
            /// </summary>
            public ClosedLoopAxis(Axis axis)
            {
                Size = axis.Size;
                // The only renamed value: the source's Linear becomes IsLinear.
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

            /// <summary>
            /// Integer codes such as MechanicalType, ThreeMassOscillatorModel and
            /// CriterionSpeedController are copied as raw numbers, not mapped.
            /// </summary>
            public int? MechanicalType { get; }

            public double? GainMarginPositionControllerDraft { get; }

            public int? ThreeMassOscillatorModel { get; }

            /// <summary>
            /// Unlike the other members, this and DampingBallScrewNut have public setters, so code
            /// holding the ClosedLoopAxis can replace the copied values after construction.
            /// </summary>
            public double? StiffnessBallScrewNut
            {
                get;
                set;
            }

            public double? DampingBallScrewNut { get; set; }

            public int? CriterionSpeedController { get; }
        }
    }
}
