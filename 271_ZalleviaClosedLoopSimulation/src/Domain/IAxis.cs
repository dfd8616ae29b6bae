/*
 * Describes an axis to the simulation as read-only parameters, most of them nullable, so that an
 * absent value stays distinct from zero.
 */
namespace Zallevia.ClosedLoopSimulation.Domain
{
    public interface IAxis
    {
        int? Size { get; }

        /// <summary>
        /// IsLinear and IsUserDefinedAxis are plain booleans, unlike the nullable numeric
        /// parameters around them.
        /// </summary>
        bool IsLinear { get; }

        bool IsUserDefinedAxis { get; }

        double? FeedConstant { get; }

        double? EffectiveDiameter { get; }

        double? FrictionParameterZ1 { get; }

        double? FrictionParameterZ2 { get; }

        double? GearReductionERMB { get; }

        double? MassGuidance { get; }

        double? MassSpecific { get; }

        double? MaximumDriveTorqueShaft { get; }

        double? MomentOfInertiaActuator { get; }

        double? MomentOfInertiaBSide { get; }

        double? MomentOfInertiaSpindle { get; }

        double? NoiseTransmission { get; }

        double? NullLength { get; }

        double? NullLengthL06 { get; }

        double? NullLengthL13 { get; }

        double? NullLengthL14 { get; }

        double? PhaseNoiseTransmission { get; }

        double? PhaseStabilityPositionController { get; }

        double? PhaseStabilitySpeedController { get; }

        double? RemainingStrokeCover { get; }

        double? RemainingStrokeMount { get; }

        double? SpindlePitch { get; }

        double? Stiffness { get; }

        double? StrokeDependingInertia { get; }
        
        double? ToothBeltConstant { get; }

        double? DurationRatedForce { get; }

        int? MechanicalType { get; }

        double? GainMarginPositionControllerDraft { get; }

        /// <summary>
        /// Not nullable, so every axis must state whether the three-mass oscillator model applies.
        /// </summary>
        bool ThreeMassOscillatorModel { get; }

        /// <summary>
        /// This and DampingBallScrewNut are the only members with setters, so callers can assign
        /// the ball screw nut values on an existing axis.
        /// </summary>
        double? StiffnessBallScrewNut { get; set; }

        double? DampingBallScrewNut { get; set; }

        int? CriterionSpeedController { get;  }

    }
}
