/*
 * Describes one motor as a mutable record. Nearly all catalog, electrical, encoder and limit
 * values are nullable, so any of them may have no value. A few flags, such as Brake, HasEncoder,
 * Released and Integrated, are plain bools and always hold true or false. Family, IdentCode,
 * IdentificationId and IsUserDefinedMotor have only getters, so they cannot be changed through
 * this interface. IMotorRepository returns motors of this type, and Clone returns another IMotor.
 */
namespace Zallevia.Drives.Configuration.Contract
{
	public interface IMotor : IDevice
	{
		// The rated torque (the domain class holds it) the rated torque formula of the drives logic reads.
		double? RatedTorque { get; set; }

		bool Brake { get; set; }

		double? BrakeRotationSpeed { get; set; }

		int? CacosId { get; set; }

		string CacosTypeCode { get; set; }

		bool CalibrateEncoderSupported { get; set; }

		double? ComputingTimeMeasuringSystem { get; set; }

		double? CurrentControlGain { get; set; }

		double? CurrentControlTime { get; set; }

		string Design { get; set; }

		double? EMKConstant { get; set; }

		double? EncoderRotationSpeed { get; set; }

		double? EndRotationalSpeedFieldWeakeningMode { get; set; }

		string Extension { get; set; }

		string Family { get; }

		int? FieldbusProtocolID { get; set; }

		double? FrictionTorque { get; set; }

		bool? HasBiSSEncoder { get; set; }

		/// <summary>
		/// HasEncoder is a plain bool, while the per-kind encoder flags below are bool? and may
		/// have no value.
		/// </summary>
		bool HasEncoder { get; set; }

		bool? HasEnDatEncoder { get; set; }

		bool? HasHiperfaceEncoder { get; set; }

		bool? HasMultiTurnEncoder { get; set; }

		bool? HasResolverEncoder { get; set; }

		bool? HasSingleTurnEncoder { get; set; }

		double? I2TDown { get; set; }

		double? I2TUp { get; set; }

		/// <summary>
		/// Id is settable, unlike IdentificationId and IdentCode below, and the repository has
		/// separate lookups for an id and for an identcode.
		/// </summary>
		int Id { get; set; }

		string IdentCode { get; }

		int IdentificationId { get; }

		bool IsUserDefinedMotor { get; }

		double? MaximumAcceleration { get; set; }

		double? MaximumCurrent { get; set; }

		double? MaximumCurrentFieldWeakening { get; set; }

		double? MaximumPerliminaryControlAngleControlledOperation { get; set; }

		double? MaximumPerliminaryControlAngleOperatedOperation { get; set; }

		double? MaximumRotationSpeed { get; set; }

		double? MaximumTorque { get; set; }

		double? MaximumVelocity { get; set; }

		double? MotorInductor{ get; set; }

		double? MotorResistor { get; set; }

		double? MotorRotationSpeed { get; set; }

		/// <summary>
		/// Because this is nullable, null stays distinct from MotorType.Unkown, which is the enum's
		/// zero value.
		/// </summary>
		MotorType? MotorType { get; set; }

		string Name { get; set; }

		string PartNumber { get; set; }

		int? PolePairs { get; set; }

		double? PreliminaryControlAngle { get; set; }

		double? PreliminaryControlEMKConstant { get; set; }

		double? PreliminaryControlMaximumVelocity { get; set; }

		double? PreliminaryControlMinimumVelocity { get; set; }

		double? RatedCurrent { get; set; }

		double? RatedRotationSpeed { get; set; }

		bool Released { get; set; }

		double? RotationSpeedDependentFriction { get; set; }

		double? RotorMomentOfInertia { get; set; }

		int? SalesStatus { get; set; }

		int? SapCacosId { get; set; }

		bool? SimulationSupported { get; set; }

		string Size { get; set; }

		double? StartRotationalSpeedFieldWeakeningMode { get; set; }

		bool? StoreEncoderSupported { get; set; }

		double? TimeLimitPeakTorque { get; set; }

		double? TorqueConstant { get; set; }

		string TypeCode { get; set; }

		double? Voltage { get; set; }

		bool Integrated { get; set; }

		int? MotorImageId { get; set; }

		int? MotorCurve { get; set; }

		IMotor Clone();

		/// <summary>
		/// Every class inherits a public Equals(object) from object, and that method satisfies this
		/// member unless the class declares its own.
		/// </summary>
		bool Equals(object obj);
	}
}
