/*
 * Describes a motor as catalog data: electrical and mechanical ratings, encoder capabilities,
 * field-weakening and pre-control parameters, mostly nullable so that absent values read as null.
 * IdentCode, Family and IdentificationId are computed mirrors of TypeCode, Design and Id, so they
 * change whenever those are set. IsUserDefinedMotor is true only when Design equals its fixed
 * string exactly and case-sensitively. A motor is built either from the parameterless constructor
 * and setters or from the six-argument constructor, and Clone produces a shallow copy.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Motor : IMotor
    {
        /// <summary>
        /// Leaves every property at its default: nullable values are null and flags are false.
        /// </summary>
        public Motor()
        {
        }

        /// <summary>
        /// Sets only the six identity fields. TypeCode stays null, so IdentCode is null until
        /// TypeCode is assigned, and the int cacosId always gives a non-null CacosId.
        /// </summary>
        public Motor(int id, string design, string size, bool brake, string extension, int cacosId)
        {
            Id = id;
            Design = design;
            Size = size;
            Brake = brake;
            Extension = extension;
            CacosId = cacosId;
        }

        public int Id { get; set; }
        public string IdentCode { get { return TypeCode; } }
        public string Family { get { return Design; } }
        public string Design { get; set; }
        public string Size { get; set; }
        public bool Brake { get; set; }
        /// <summary>
        /// HasEncoder is a plain flag while the per-encoder flags below are nullable. Nothing here
        /// keeps them consistent, and each per-type flag stays null unless it is set.
        /// </summary>
        public bool HasEncoder { get; set; }
        public bool? HasSingleTurnEncoder { get; set; }
        public bool? HasMultiTurnEncoder { get; set; }
        public bool? HasResolverEncoder { get; set; }
        public bool? HasEnDatEncoder { get; set; }
        public bool? HasHiperfaceEncoder { get; set; }
        public bool? HasBiSSEncoder { get; set; }
        public string Extension { get; set; }

        /// <summary>
        /// Returns Id, so both always match.
        /// </summary>
        public int IdentificationId {get { return Id; }}
        public string TypeCode { get; set; }

        public string PartNumber { get; set; }

        public int? CacosId { get; set; }
        public string CacosTypeCode { get; set; }
        public int? SapCacosId { get; set; }
        public MotorType? MotorType { get; set; }

        public bool CalibrateEncoderSupported { get; set; }
        public int? SalesStatus { get; set; }
        public int? MotorImageId { get; set; }
        public bool? SimulationSupported { get; set; }
        public bool? StoreEncoderSupported { get; set; }
        public double? FrictionTorque { get; set; }
        public double? MaximumRotationSpeed { get; set; }
        public double? MotorRotationSpeed { get; set; }
        public double? RatedRotationSpeed { get; set; }
        public double? BrakeRotationSpeed { get; set; }
        public double? EncoderRotationSpeed { get; set; }
        public double? RotationSpeedDependentFriction { get; set; }
        public double? RotorMomentOfInertia { get; set; }
        public double? MotorInductor { get; set; }
        public double? RatedTorque { get; set; }
        public double? MotorResistor { get; set; }
        public double? ComputingTimeMeasuringSystem { get; set; }
        public string Name { get; set; }
        public double? EMKConstant { get; set; }
        public double? TorqueConstant { get; set; }
        public double? RatedCurrent { get; set; }
        public double? MaximumCurrent { get; set; }
        public double? MaximumTorque { get; set; }
        public int? PolePairs { get; set; }
        public double? CurrentControlGain { get; set; }
        public double? CurrentControlTime { get; set; }
        public double? MaximumAcceleration { get; set; }
        public double? MaximumVelocity { get; set; }
        public double? Voltage { get; set; }
        public double? PreliminaryControlMinimumVelocity { get; set; }
        public double? PreliminaryControlMaximumVelocity { get; set; }
        public double? PreliminaryControlEMKConstant { get; set; }
        public double? PreliminaryControlAngle { get; set; }
        public double? I2TDown { get; set; }
        public double? I2TUp { get; set; }
        public double? MaximumPerliminaryControlAngleControlledOperation { get; set; }
        public double? MaximumPerliminaryControlAngleOperatedOperation { get; set; }
        public double? StartRotationalSpeedFieldWeakeningMode { get; set; }
        public double? EndRotationalSpeedFieldWeakeningMode { get; set; }
        public double? MaximumCurrentFieldWeakening { get; set; }
        public double? TimeLimitPeakTorque { get; set; }
        public int? FieldbusProtocolID { get; set; }

        /// <summary>
        /// Determines if the motor is user defined. You can also use <see cref="IDevice.Design"/> directly to check this as well.
        /// </summary>
        /// <remarks>
        /// This property is a shortcut to check if the design matches the string 'Drives_Database_Motor_UserDefined'.
        /// </remarks>
        public bool IsUserDefinedMotor { get { return Design == "Drives_Database_Motor_UserDefined"; } }

        public bool Released { get; set; }
        public bool Integrated { get; set; }

        public int? MotorCurve { get; set; }

        public bool? HasNikonEncoder { get; set; }

        public double? StandStillCurrent { get; set; }
    
        public IMotor Clone()
        {
            // MemberwiseClone copies all fields, so setting a property on the copy changes only
            // the copy.
            return (IMotor)MemberwiseClone();
        }
}
}
