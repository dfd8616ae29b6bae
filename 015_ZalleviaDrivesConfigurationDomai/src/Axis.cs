/*
 * Describes one drive axis as a flat set of catalog values, most of them nullable so that an
 * absent value reads as null rather than zero. A few members are computed from others: IdentCode
 * fills the working stroke into TypeCode, FixLength and HasFixLength read Length, and Family,
 * IdentificationId and ExternalGearSupported mirror Design, Id and InternalGearPresent. Clone
 * returns a shallow copy, and IsInternalDataSetEqualWith compares only the fields that describe
 * the built-in gear, mounting kit and motor.
 */
using Zallevia.Drives.Configuration.Contract;
using System;
using System.Globalization;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Axis : IAxis
    {
        /// <summary>
        /// Calculates the identification code from the template and the working stroke value.
        /// </summary>
        public string IdentCode
        {
            get
            {
                // Both TypeCode and WorkingStroke must be present. With a null WorkingStroke the
                // template comes back unchanged, placeholder included, and a null TypeCode yields
                // null.
                if (TypeCode != null && WorkingStroke != null)
                {
                    // Every "%%" is replaced by the stroke rounded to a whole number, and a
                    // template without "%%" is returned unchanged. Math.Round rounds ties to even,
                    // so 250.5 gives 250 and 251.5 gives 252. Example: TypeCode "XY-%%-Z" with
                    // WorkingStroke 299.6 gives "XY-300-Z". The invariant culture writes a
                    // negative value with "-" whatever the current culture is.
                    return TypeCode.Replace("%%", ((int)Math.Round(WorkingStroke.Value)).ToString(CultureInfo.InvariantCulture));
                }
                return TypeCode;
            }
        }

        public string PartNumber { get; set; }

        public int Id { get; set; }
        /// <summary>
        /// Family is Design read under another name, and IdentificationId below returns Id, so
        /// setting Design or Id changes both names.
        /// </summary>
        public string Family { get { return Design; } }
        public string Design { get; set; }
        public int? Size { get; set; }
        public string Extension { get; set; }
        public bool Linear { get; set; }
        public int IdentificationId { get { return Id; } }
        public string TypeCode { get; set; }
        public int? Length { get; set; }
        /// <summary>
        /// Widens Length to double?, where null stays null and 0 gives 0. HasFixLength, not this
        /// value, tells whether a fixed length exists.
        /// </summary>
        public double? FixLength => Length;
        /// <summary>
        /// True only for a Length above zero; null, zero and negative values all give false.
        /// HasCustomWorkingStroke is true for null or zero, so a negative Length makes both
        /// properties false.
        /// </summary>
        public bool HasFixLength => Length is > 0;

        /// <summary>
        /// The working stroke can be from <see cref="MinimumLength"/> to <see cref="MaximumLength"/> a specific length.
        /// </summary>
        public double? WorkingStroke { get; set; }
        public bool Unlimited { get; set; }
        public double? FeedConstant { get; set; }
        public double? EffectiveDiameter { get; set; }
        public double? FrictionParameterZ1 { get; set; }
        public double? FrictionParameterZ2 { get; set; }
        public double? GearReductionERMB { get; set; }
        public double? MassGuidance { get; set; }
        public double? MassSpecific { get; set; }
        public double? MaximumAcceleration { get; set; }
        public double? MaximumAxialForce { get; set; }
        public double? MaximumDriveTorqueShaft { get; set; }
        public double? MaximumVelocity { get; set; }
        public double? MomentOfInertiaActuator { get; set; }
        public double? MomentOfInertiaBSide { get; set; }
        public double? MomentOfInertiaSpindle { get; set; }
        public double? NoiseTransmission { get; set; }
        public double? NullLength { get; set; }
        public double? NullLengthL06 { get; set; }
        public double? NullLengthL13 { get; set; }
        public double? NullLengthL14 { get; set; }
        public double? PhaseNoiseTransmission { get; set; }
        public double? PhaseStabilityPositionController { get; set; }
        public double? PhaseStabilitySpeedController { get; set; }
        public double? RemainingStrokeCover { get; set; }
        public double? RemainingStrokeMount { get; set; }
        public int? SalesStatus { get; set; }
        public double? SpindlePitch { get; set; }
        public double? Stiffness { get; set; }
        public double? StrainToothBelt { get; set; }
        public double? StrokeDependingInertia { get; set; }
        public double? ToothBeltConstant { get; set; }
        public double? DurationRatedForce { get; set; }
        public int? MechanicalType { get; set; }
        public ForceTransferPrinciple ForceTransferPrincipleID { get; set; }
        public Guidance GuidanceID { get; set; }
        public int? GuidanceConstructionID { get; set; }
        public int? MinimumLength { get; set; }
        public int? MaximumLength { get; set; }
        public int? AxisTypeID { get; set; }
        public int? DriveTypeID { get; set; }
        public int? MotionTypeID { get; set; }
        public double? EigenValueFlexuralVibration { get; set; }
        public double? SafetyFactorFlexuralVibration { get; set; }
        public double? EModuleSteel { get; set; }
        public double? MaterialDensity { get; set; }
        public double? IdleTorque { get; set; }
        public double? EulersBucklingLoad { get; set; }
        public double? SafetyBucklingLoad { get; set; }
        public double? MaximumLoadHorizontal { get; set; }
        public double? MaximumLoadVertical { get; set; }
        public double? GainMarginPositionControllerDraft { get; set; }
        public double? UsableForce { get; set; }
        public double? PermissibleForceXAxis { get; set; }
        public double? PermissibleForceYAxis { get; set; }
        public double? PermissibleForceZAxis { get; set; }
        public int InternalMountingKitId { get; set; }

        /// <summary>
        /// Determines if the axis is user defined. You can also use <see cref="IDevice.Design"/> directly to check this as well.
        /// </summary>
        /// <remarks>
        /// This property is a shortcut to check if the design matches the string 'Drives_Database_Axis_UserDefined'.
        /// </remarks>
        public bool IsUserDefinedAxis { get { return Design == "Drives_Database_Axis_UserDefined"; } }

        public int? CacosID { get; set; }
        public int? SapCacosID { get; set; }
        public string CacosTypeCode { get; set; }
        public bool InternalGearPresent { get; set; }

        /// <summary>
        /// Numerator and denominator are compared by value in IsInternalDataSetEqualWith.
        /// InternalGearRatio is stored separately and is not derived from them here.
        /// </summary>
        public System.Numerics.BigInteger InternalGearNumerator { get; set; }
        public System.Numerics.BigInteger InternalGearDenominator { get; set; }
        public double InternalGearRatio { get; set; }
        public bool? ParallelMounting { get; set; }
        public bool? SimulationSupported { get; set; }
        /// <summary>
        /// Inverts InternalGearPresent, so an axis with a built-in gear reports that it supports no
        /// external gear.
        /// </summary>
        public bool ExternalGearSupported { get { return !InternalGearPresent; } }

        public bool Released { get; set; }

        /// <summary>
        ///     Determines whether the working length of the axis is fixed or the user can set a custom one.
        /// </summary>
        /// <value>
        ///     <c>true</c> if the axis has is a custom working stroke; <c>false</c> otherwise.
        /// </value>
        public bool HasCustomWorkingStroke { get { return !Length.HasValue || Length.Value == 0; } }

        public int InternalId { get; set; }
        public int? InternalGearId { get; set; }
        public bool InternalMountingKitPresent { get; set; }
        public double? EModuleSteelPistonRod { get; set; }
        public double? EulersBucklingLoadPistonRod { get; set; }
        public double? OuterDiameterPistonRod { get; set; }
        public double? InnerDiameterPistonRod { get; set; }
        public double? NullLengthPistonRod { get; set; }
        public double? SafetyBucklingLoadPistonRod { get; set; }
        public int? ThreeMassOscillatorModel { get; set; }
        public double? StiffnessBallScrewNut { get; set; }
        public double? DampingBallScrewNut { get; set; }
        public int? CriterionSpeedController { get; set; }
        public int InternalMotorIdentificationId { get; set; }
        public int AxisImageId { get; set; }
        public bool InternalMotorPresent { get; set; }
    
        public IAxis Clone()
        {
            // MemberwiseClone copies every field as it is. Setting a property on the copy changes
            // only the copy, while any reference-typed member is shared between original and copy.
            return (IAxis)MemberwiseClone();
        }

        /// <summary>Compares the data the axis takes from the internal gear, mounting kit and motor tables.</summary>
        public bool IsInternalDataSetEqualWith(IAxis other)
        {
            // A null other gives false, and two null InternalGearIds count as equal.
            // InternalGearRatio uses double.Equals, so two NaN ratios match, and 0.0 and -0.0
            // match too. All other axis data is ignored, so two different axes can still match.
            return other != null
                && InternalGearPresent == other.InternalGearPresent
                && InternalGearId == other.InternalGearId
                && InternalGearNumerator == other.InternalGearNumerator
                && InternalGearDenominator == other.InternalGearDenominator
                && InternalGearRatio.Equals(other.InternalGearRatio)
                && InternalMountingKitPresent == other.InternalMountingKitPresent
                && InternalMountingKitId == other.InternalMountingKitId
                && InternalMotorPresent == other.InternalMotorPresent
                && InternalMotorIdentificationId == other.InternalMotorIdentificationId;
        }
}
}
