using System;
using System.Numerics;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IAxis : IDevice
    {
        int? AxisTypeID { get; set; }

        int? CacosID { get; set; }

        string CacosTypeCode { get; set; }

        int InternalId { get; set; }

        int? CriterionSpeedController { get; set; }

        double? DampingBallScrewNut { get; set; }

        string Design { get; set; }

        int? DriveTypeID { get; set; }

        double? DurationRatedForce { get; set; }

        double? EffectiveDiameter { get; set; }

        double? EigenValueFlexuralVibration { get; set; }

        double? EModuleSteel { get; set; }

        double? EModuleSteelPistonRod { get; set; }

        double? EulersBucklingLoad { get; set; }

        double? EulersBucklingLoadPistonRod { get; set; }

        string Extension { get; set; }

        Boolean ExternalGearSupported { get; }

        string Family { get; }

        double? FeedConstant { get; set; }

        double? FixLength { get; }

        ForceTransferPrinciple ForceTransferPrincipleID { get; set; }

        double? FrictionParameterZ1 { get; set; }

        double? FrictionParameterZ2 { get; set; }

        double? GainMarginPositionControllerDraft { get; set; }

        double? GearReductionERMB { get; set; }

        int? GuidanceConstructionID { get; set; }

        Guidance GuidanceID { get; set; }

        Boolean HasCustomWorkingStroke { get; }

        Boolean HasFixLength { get; }

        int Id { get; set; }

        string IdentCode { get; }

        int IdentificationId { get; }

        double? IdleTorque { get; set; }

        double? InnerDiameterPistonRod { get; set; }

        /// <summary>
        /// Gets or sets the internal gear numerator.
        /// Attention: only valid if internal gear bit is set in Axis_BoolOptions
        /// </summary>
        BigInteger InternalGearNumerator { get; set; }

        /// <summary>
        /// Gets or sets the internal gear denominator.
        /// Attention: only valid if internal gear bit is set in Axis_BoolOptions
        /// </summary>
        BigInteger InternalGearDenominator { get; set; }

        /// <summary>
        /// Gets or sets the internal gear ratio.
        /// Default value is 1 -> means direct driven!
        /// </summary>
        double InternalGearRatio { get; set; }

        /// <summary>
        /// Gets or sets the internal gear id.
        /// Only valid if the axis has an internal gear.
        /// </summary>
        int? InternalGearId { get; set; }

        /// <summary>
        /// Gets or sets indication to identify the axis has internal gear.
        /// If it is true, it says the axis belongs to internal gear tables (internal_gear_axis_combination and internal_gear)
        /// If it is false, it says the axis does not belong to the tables, but maybe
        /// there is an axis with internal gear in other template - in this case the axis is direct driven.
        /// Debug: AppInfo
        /// This information is used to identify axes having an internal gear. This information has to be handled explicitly, because usually all
        /// relevant axis data is managed in 'axis' table. But if internal gear present there are some axis properties itself in dedicated tables.
        /// This flag should help to identify if implicit direct drive should replaced by the intended internal gear and with distinct properties.
        /// </summary>
        bool InternalGearPresent { get; set; }

        bool InternalMountingKitPresent { get; set; }

        int InternalMountingKitId { get; set; }

        bool IsUserDefinedAxis { get; }

        int? Length { get; set; }

        Boolean Linear { get; set; }

        double? MassGuidance { get; set; }

        double? MassSpecific { get; set; }

        double? MaterialDensity { get; set; }

        double? MaximumAcceleration { get; set; }

        double? MaximumAxialForce { get; set; }

        double? MaximumDriveTorqueShaft { get; set; }

        int? MaximumLength { get; set; }

        double? MaximumLoadHorizontal { get; set; }

        double? MaximumLoadVertical { get; set; }

        double? MaximumVelocity { get; set; }

        int? MechanicalType { get; set; }

        int? MinimumLength { get; set; }

        double? MomentOfInertiaActuator { get; set; }

        double? MomentOfInertiaBSide { get; set; }

        double? MomentOfInertiaSpindle { get; set; }

        int? MotionTypeID { get; set; }

        double? NoiseTransmission { get; set; }

        double? NullLength { get; set; }

        double? NullLengthL06 { get; set; }

        double? NullLengthL13 { get; set; }

        double? NullLengthL14 { get; set; }

        double? NullLengthPistonRod { get; set; }
        double? OuterDiameterPistonRod { get; set; }

        bool? ParallelMounting { get; set; }

        string PartNumber { get; set; }

        double? PermissibleForceXAxis { get; set; }

        double? PermissibleForceYAxis { get; set; }

        double? PermissibleForceZAxis { get; set; }

        double? PhaseNoiseTransmission { get; set; }

        double? PhaseStabilityPositionController { get; set; }

        double? PhaseStabilitySpeedController { get; set; }

        Boolean Released { get; set; }

        double? RemainingStrokeCover { get; set; }

        double? RemainingStrokeMount { get; set; }

        double? SafetyBucklingLoad { get; set; }

        double? SafetyBucklingLoadPistonRod { get; set; }

        double? SafetyFactorFlexuralVibration { get; set; }

        int? SalesStatus { get; set; }

        int? SapCacosID { get; set; }

        bool? SimulationSupported { get; set; }

        int? Size { get; set; }

        double? SpindlePitch { get; set; }

        double? Stiffness { get; set; }

        double? StiffnessBallScrewNut { get; set; }

        double? StrainToothBelt { get; set; }

        double? StrokeDependingInertia { get; set; }

        int? ThreeMassOscillatorModel { get; set; }

        double? ToothBeltConstant { get; set; }

        string TypeCode { get; set; }

        Boolean Unlimited { get; set; }

        double? UsableForce { get; set; }

        double? WorkingStroke { get; set; }

        int InternalMotorIdentificationId { get; set; }

        bool InternalMotorPresent { get; set; }

        int AxisImageId { get; set; }

        IAxis Clone();

        bool IsInternalDataSetEqualWith(IAxis other);
    }
}
