using System.Numerics;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IAxis : IDevice
    {
        /// <summary>
        /// Gets or sets the id of the axis type.
        /// </summary>
        /// <value>
        /// The id of the axis type.
        /// </value>
        int? AxisTypeID { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the axis CACOS data set that is released and intended for sale.
        /// </summary>
        /// <value>
        /// The identifier of the axis CACOS data set that is released and intended for sale.
        /// </value>
        int? CacosID { get; set; }

        /// <summary>Gets or sets the CACOS type code.</summary>
        /// <value>The CACOS type code.</value>
        string CacosTypeCode { get; set; }

        /// <summary>Gets or sets the internal identifier.</summary>
        /// <value>The internal identifier.</value>
        int InternalId { get; set; }

        /// <summary>
        /// Gets or sets the criterion for the CriterionSpeedController is determined by mean values from measurements.
        /// </summary>
        /// <value>
        /// The criterion for the CriterionSpeedController is determined by mean values from measurements.
        /// </value>
        int? CriterionSpeedController { get; set; }

        /// <summary>
        /// Gets or sets the Dämpfung.
        /// </summary>
        /// <value>
        /// The Dämpfung.
        /// </value>
        double? DampingBallScrewNut { get; set; }

        /// <summary>
        /// Gets or sets the design of the axis.
        /// </summary>
        string Design { get; set; }

        /// <summary>
        /// Gets or sets the id of the drive type.
        /// </summary>
        /// <value>
        /// The id of the drive type.
        /// </value>
        int? DriveTypeID { get; set; }

        /// <summary>
        /// Gets or sets the duration rated force.
        /// </summary>
        /// <value>
        /// The duration rated force.
        /// </value>
        double? DurationRatedForce { get; set; }

        /// <summary>
        /// Gets or sets the effective diameter.
        /// </summary>
        /// <value>
        /// The effective diameter.
        /// </value>
        double? EffectiveDiameter { get; set; }

        /// <summary>
        /// Gets or sets the eigen value flexural vibration.
        /// </summary>
        /// <value>
        /// The eigen value flexural vibration.
        /// </value>
        double? EigenValueFlexuralVibration { get; set; }

        /// <summary>
        /// Young’s modulus of tapering material.
        /// </summary>
        /// <value>
        /// Young’s modulus of tapering material.
        /// </value>
        double? EModuleSteel { get; set; }

        /// <summary>
        /// The EModuleSteelPistonRod.
        /// </summary>
        double? EModuleSteelPistonRod { get; set; }

        /// <summary>
        /// The EulersBucklingLoad.
        /// </summary>
        double? EulersBucklingLoad { get; set; }

        /// <summary>
        /// The EulersBucklingLoadPistonRod.
        /// </summary>
        double? EulersBucklingLoadPistonRod { get; set; }

        /// <summary>
        /// Gets or sets the extension of the cylindrical motor.
        /// </summary>
        /// <value>
        /// The extension of the cylindrical motor.
        /// </value>
        string Extension { get; set; }

        /// <summary>
        /// Gets a value indicating whether an external gear is supported.
        /// </summary>
        /// <value>
        /// <c>true</c> if an external gear is supported; otherwise, <c>false</c>.
        /// </value>
        bool ExternalGearSupported { get; }

        /// <summary>
        /// Gets the family.
        /// </summary>
        /// <value>
        /// The family.
        /// </value>
        string Family { get; }

        /// <summary>
        /// Gets or sets the feed constant.
        /// </summary>
        /// <value>
        /// The feed constant.
        /// </value>
        double? FeedConstant { get; set; }

        /// <summary>
        /// Gets the fix length.
        /// </summary>
        /// <value>
        /// The fix length.
        /// </value>
        double? FixLength { get; }

        /// <summary>
        /// Gets or sets the force transfer principle identifier.
        /// The principle of force transmission.
        /// </summary>
        /// <value>
        /// The force transfer principle identifier.
        /// </value>
        ForceTransferPrinciple ForceTransferPrincipleID { get; set; }

        /// <summary>
        /// Gets or sets the FrictionParameterZ1.
        /// </summary>
        double? FrictionParameterZ1 { get; set; }

        /// <summary>
        /// Gets or sets the FrictionParameterZ2.
        /// </summary>
        double? FrictionParameterZ2 { get; set; }

        /// <summary>
        /// Gets or sets the measured GainMarginPositionController.
        /// </summary>
        double? GainMarginPositionControllerDraft { get; set; }

        /// <summary>
        /// Gets or sets the ERMB gear reduction.
        /// </summary>
        double? GearReductionERMB { get; set; }

        /// <summary>
        /// Gets or sets the id of the guidance construction.
        /// </summary>
        /// <value>
        /// The id of the guidance construction.
        /// </value>
        int? GuidanceConstructionID { get; set; }

        /// <summary>
        /// Gets or sets the id of the guidance type.
        /// </summary>
        /// <value>
        /// The id of the guidance type.
        /// </value>
        Guidance GuidanceID { get; set; }

        /// <summary>Gets a value indicating whether a custom working stroke is set.</summary>
        /// <value><c>true</c> if a custom working stroke is set; otherwise, <c>false</c>.</value>
        bool HasCustomWorkingStroke { get; }

        /// <summary>Gets a value indicating whether the axis has a fix length.</summary>
        /// <value><c>true</c> if the axis has a fix length; otherwise, <c>false</c>.</value>
        bool HasFixLength { get; }

        /// <summary>
        /// Gets or sets the unique identifier as in the database.
        /// </summary>
        /// <value>The unique identifier.</value>
        int Id { get; set; }

        /// <summary>
        /// Gets the ident code.
        /// </summary>
        /// <value>The ident code.</value>
        string IdentCode { get; }

        /// <summary>
        /// Gets the identification identifier.
        /// </summary>
        int IdentificationId { get; }

        /// <summary>
        /// Gets or sets the idle torque.
        /// </summary>
        /// <value>The idle torque.</value>
        double? IdleTorque { get; set; }

        /// <summary>
        /// The InnerDiameterPistonRod.
        /// </summary>
        double? InnerDiameterPistonRod { get; set; }

        /// <summary>
        /// Gets or sets the internal gear numerator.
        /// </summary>
        /// <value>The internal gear numerator.</value>
        BigInteger InternalGearNumerator { get; set; }

        /// <summary>
        /// Gets or sets the internal gear denominator.
        /// </summary>
        /// <value>The internal gear denominator.</value>
        BigInteger InternalGearDenominator { get; set; }

        /// <summary>
        /// Gets or sets the internal gear reduction.
        /// </summary>
        /// <value>The internal gear reduction.</value>
        double InternalGearRatio { get; set; }

        /// <summary>
        /// Gets or sets the internal gear identification identifier.
        /// </summary>
        /// <value>The internal gear identification identifier.</value>
        int? InternalGearId { get; set; }

        /// <summary>Gets or sets a value indicating whether an internal gear is present.</summary>
        /// <value><c>true</c> if an internal gear is present; otherwise, <c>false</c>.</value>
        bool InternalGearPresent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [built in mounting kit].
        /// </summary>
        /// <value><c>true</c> if [built in mounting kit]; otherwise, <c>false</c>.</value>
        bool InternalMountingKitPresent { get; set; }

        /// <summary>
        /// Gets or sets the internal mounting kit identification identifier.
        /// </summary>
        /// <value>The internal mounting kit identification identifier.</value>
        int InternalMountingKitId { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is user defined axis.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is user defined axis; otherwise, <c>false</c>.
        /// </value>
        bool IsUserDefinedAxis { get; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        int? Length { get; set; }

        /// <summary>
        ///  Gets or sets a value indicating whether actuator is linear.
        /// </summary>
        /// <value>
        ///   <c>true</c> if linear; otherwise, <c>false</c>.
        /// </value>
        bool Linear { get; set; }

        /// <summary>
        /// Gets or sets the weight of the guidance.
        /// </summary>
        /// <value>
        /// The weight of the guidance.
        /// </value>
        double? MassGuidance { get; set; }

        /// <summary>Content-specific mass.</summary>
        double? MassSpecific { get; set; }

        /// <summary>
        /// The spindel Density.
        /// </summary>
        /// <value>
        /// The spindel Density.
        /// </value>
        double? MaterialDensity { get; set; }

        /// <summary>
        /// The maximum permissible acceleration.
        /// </summary>
        double? MaximumAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the permissible force load (FA).
        /// Permissible load on the drive shaft in the direction of the axis.
        /// </summary>
        /// <value>
        /// The maximum axial force.
        /// </value>
        double? MaximumAxialForce { get; set; }

        /// <summary>
        /// Gets or sets the permissible drive torque of the shaft (blockage).
        /// </summary>
        /// <value>
        /// The permissible drive torque of the shaft (blockage).
        /// </value>
        double? MaximumDriveTorqueShaft { get; set; }

        /// <summary>
        /// Gets or sets the maximum length ZH.
        /// </summary>
        /// <value>The maximum length ZH.</value>
        int? MaximumLength { get; set; }

        /// <summary>
        /// Gets or sets the permissible load (FSq horizontal) of the moving parts
        /// (slide plate /cylinder tube for mounting optional accessories (partly reference values).
        /// </summary>
        /// <value>
        /// The permissible load on the moving parts (slide plate /cylinder tube) with horizontal installation position.
        /// </value>
        double? MaximumLoadHorizontal { get; set; }

        /// <summary>
        /// his permissible load (FSq vertical) of the moving parts
        /// (slide plate/cylinder tube) with vertical installation position.
        /// </summary>
        double? MaximumLoadVertical { get; set; }

        /// <summary>
        /// Gets or sets the maximum velocity.
        /// </summary>
        /// <value>The maximum velocity.</value>
        double? MaximumVelocity { get; set; }

        /// <summary>
        /// Gets or sets the type of the mechanical transmission.
        /// </summary>
        /// <value>
        /// The type of the mechanical transmission.
        /// </value>
        int? MechanicalType { get; set; }

        /// <summary>
        /// Gets or sets the minimum length ZS.
        /// </summary>
        /// <value>
        /// The minimum length ZS.
        /// </value>
        int? MinimumLength { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia actuator.
        /// </summary>
        /// <value>
        /// The moment of inertia actuator.
        /// </value>
        double? MomentOfInertiaActuator { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia B side.
        /// </summary>
        /// <value>
        /// The moment of inertia B side.
        /// </value>
        double? MomentOfInertiaBSide { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia spindle.
        /// </summary>
        /// <value>
        /// The moment of inertia spindle.
        /// </value>
        double? MomentOfInertiaSpindle { get; set; }

        /// <summary>
        /// Gets or sets the type of the motion.
        /// </summary>
        /// <value>
        /// The type of the motion.
        /// </value>
        int? MotionTypeID { get; set; }

        /// <summary>
        /// Gets or sets the NoiseTransmission.
        /// </summary>
        double? NoiseTransmission { get; set; }

        /// <summary>
        /// Gets or sets the zero length.
        /// </summary>
        /// <value>
        /// The zero length.
        /// </value>
        double? NullLength { get; set; }

        /// <summary>
        /// Gets or sets the zero length L06.
        /// This is a DDLM specific attribute.
        /// This is the distance between the outer side of the flange and the centre of the displacement element.
        /// </summary>
        /// <value>
        /// The zero length L06.
        /// </value>
        double? NullLengthL06 { get; set; }

        /// <summary>
        /// Gets or sets the zero length L13.
        /// This is a DDLM specific attribute.
        /// The distance between the flange's outer side central point and the foot.
        /// </summary>
        /// <value>
        /// The zero length L13.
        /// </value>
        double? NullLengthL13 { get; set; }

        /// <summary>
        /// Gets or sets the zero length L14.
        /// This is a DDLM specific attribute.
        /// Distance Between offset in Rotor Flange and auxiliary constant 'ΔL_Rotor'.
        /// </summary>
        /// <value>
        /// The zero length L14.
        /// </value>
        double? NullLengthL14 { get; set; }

        /// <summary>
        /// The NullLengthPistonRod.
        /// </summary>
        double? NullLengthPistonRod { get; set; }

        /// <summary>
        /// The OuterDiameterPistonRod.
        /// </summary>
        double? OuterDiameterPistonRod { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether parallel mounting is allowed.
        /// </summary>
        bool? ParallelMounting { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        /// <value>The part number.</value>
        string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the PermissibleForceXAxis.
        /// Permissible force on the axis in X
        /// </summary>
        double? PermissibleForceXAxis { get; set; }

        /// <summary>
        /// Gets or sets the PermissibleForceYAxis.
        /// Permissible force on the axis in Y.
        /// </summary>
        double? PermissibleForceYAxis { get; set; }

        /// <summary>
        /// Gets or sets the PermissibleForceZAxis.
        /// Permissible force on the axis in Z.
        /// </summary>
        double? PermissibleForceZAxis { get; set; }

        /// <summary>
        /// Gets or sets the PhaseNoiseTransmission.
        /// </summary>
        double? PhaseNoiseTransmission { get; set; }

        /// <summary>
        /// Gets or sets the measured PhaseStabilityPositionController.
        /// </summary>
        double? PhaseStabilityPositionController { get; set; }

        /// <summary>
        /// Gets or sets the measured PhaseStabilitySpeedController.
        /// </summary>
        double? PhaseStabilitySpeedController { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this actuator is released.
        /// </summary>
        /// <value><c>true</c> if released; otherwise, <c>false</c>.</value>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the RemainingStrokeCover.
        /// </summary>
        double? RemainingStrokeCover { get; set; }

        /// <summary>
        /// Gets or sets the RemainingStrokeMount.
        /// </summary>
        /// <value>The remaining stroke of the mount.</value>
        double? RemainingStrokeMount { get; set; }

        /// <summary>
        /// The SafetyBucklingLoad.
        /// </summary>
        double? SafetyBucklingLoad { get; set; }

        /// <summary>
        /// The SafetyBucklingLoadPistonRod.
        /// </summary>
        double? SafetyBucklingLoadPistonRod { get; set; }

        /// <summary>
        /// The SafetyFactorFlexuralVibration.
        /// </summary>
        double? SafetyFactorFlexuralVibration { get; set; }

        /// <summary>
        /// Gets or sets the sales status.
        /// </summary>
        /// <value>
        /// The sales status.
        /// </value>
        int? SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the SAP cacos ID.
        /// </summary>
        /// <value>The SAP cacos ID.</value>
        int? SapCacosID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports simulation.
        /// </summary>
        /// <value><c>true</c> if this instance supports simulation; otherwise, <c>false</c>.</value>
        bool? SimulationSupported { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        int? Size { get; set; }

        /// <summary>
        /// Gets or sets the spindle pitch.
        /// </summary>
        double? SpindlePitch { get; set; }

        /// <summary>Gets or sets the stiffness.</summary>
        /// <value>The stiffness.</value>
        double? Stiffness { get; set; }

        /// <summary>
        /// Gets or sets the Stiffness Ball Screw Nut.
        /// </summary>
        /// <value>
        /// The Stiffness.
        /// </value>
        double? StiffnessBallScrewNut { get; set; }

        /// <summary>
        /// Gets or sets the StrainToothBelt.
        /// </summary>
        double? StrainToothBelt { get; set; }

        /// <summary>
        /// The StrokeDependingInertia.
        /// </summary>
        double? StrokeDependingInertia { get; set; }

        /// <summary>
        /// Gets or sets the three mass oscillator model.
        /// </summary>
        /// <value>
        /// The three mass oscillator model.
        /// </value>
        int? ThreeMassOscillatorModel { get; set; }

        /// <summary>
        /// Gets or sets the ToothBeltConstant.
        /// </summary>
        double? ToothBeltConstant { get; set; }

        /// <summary>
        /// Gets or sets the type code.
        /// </summary>
        /// <value>The type code.</value>
        string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is unlimited.
        /// </summary>
        /// <value><c>true</c> if this instance is unlimited; otherwise, <c>false</c>.</value>
        bool Unlimited { get; set; }

        /// <summary>
        /// Gets or sets the force that can be used for example for a push movement.
        /// </summary>
        double? UsableForce { get; set; }

        /// <summary>
        /// Gets or sets the working stroke that should be used.
        /// </summary>
        /// <value>The working stroke.</value>
        double? WorkingStroke { get; set; }

        /// <summary>
        /// Gets or sets the internal motor identification identifier.
        /// </summary>
        /// <value>The internal motor identification identifier.</value>
        int InternalMotorIdentificationId { get; set; }

        /// <summary>
        /// Gets or sets the internal motor present.
        /// </summary>
        /// <value>
        /// <c>true</c> if [internal motor present]; otherwise, <c>false</c>.
        /// </value>
        bool InternalMotorPresent { get; set; }

        /// <summary>
        /// Gets or sets the type of the cylinder.
        /// </summary>
        /// <value>
        /// The type of the cylinder.
        /// </value>
        int? CylinderTypeID { get; set; }

        /// <summary>
        /// OMS axis image ID.
        /// </summary>
        int AxisImageId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether parallel axis is allowed.
        /// "asks if the axis supports parallel mounting, i.e. if the motor attaches on
        ///  the side instead of the face .The value is either True, False, 1 or 0"
        /// </summary>
        bool SupportsParallelAxis { get; set; }

        /// <summary>
        /// Gets or sets the ZeroLengthBuckling.
        /// </summary>
        float? ZeroLengthBuckling { get; set; }

        /// <summary>
        /// Gets or sets the ZeroLengthBending.
        /// </summary>
        float? ZeroLengthBending { get; set; }
    }
}
