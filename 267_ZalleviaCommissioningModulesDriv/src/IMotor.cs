using System.Numerics;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IMotor : IDevice
    {
        /// <summary>
        /// Gets or sets a value indicating whether brake is available.
        /// </summary>
        bool Brake { get; set; }

        /// <summary>
        /// Gets or sets the rotation speed at which the inner resistance of absolute encoders with multiple revolutions is exceeded.
        /// </summary>
        double? BrakeRotationSpeed { get; set; }

        /// <summary>
        /// Gets or sets the cacos identifier.
        /// </summary>
        /// <value>The cacos identifier.</value>
        int? CacosId { get; set; }

        /// <summary>
        /// Gets or sets the CACOS type code.
        /// </summary>
        /// <value>The CACOS type code.</value>
        string CacosTypeCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is calibrate encoder supported.
        /// </summary>
        bool CalibrateEncoderSupported { get; set; }

        /// <summary>
        /// Gets or sets the computing time measuring system.
        /// </summary>
        /// <value>The computing time measuring system.</value>
        double? ComputingTimeMeasuringSystem { get; set; }

        /// <summary>
        /// Gets or sets the current control gain.
        /// </summary>
        /// <value>The current control gain.</value>
        double? CurrentControlGain { get; set; }

        /// <summary>
        /// Gets or sets the current control time.
        /// </summary>
        /// <value>The current control time.</value>
        double? CurrentControlTime { get; set; }

        /// <summary>
        /// Gets or sets the design.
        /// </summary>
        /// <value>The design.</value>
        string Design { get; set; }

        /// <summary>
        /// Gets or sets the EMK constant.
        /// </summary>
        /// <value>The EMK constant.</value>
        double? EMKConstant { get; set; }

        /// <summary>
        /// Gets or sets the usable rotary speed of the encoder in rpm.
        /// </summary>
        /// <remarks>
        /// Encoder constant for incremental-encoder: number of current waves per revolution.
        /// Encoder constant for absolute-encoder: can be freely defined within defined limits (2, 4, 8, 16, 32, 256, 1024).
        /// </remarks>
        double? EncoderRotationSpeed { get; set; }

        /// <summary>
        /// The end rotational speed in the fields weakening mode.
        /// </summary>
        double? EndRotationalSpeedFieldWeakeningMode { get; set; }

        /// <summary>
        /// Gets or sets the extension of the cylindrical motor.
        /// </summary>
        /// <value>The extension of the cylindrical motor.</value>
        string Extension { get; set; }

        /// <summary>
        /// Gets the family.
        /// </summary>
        /// <value>The family.</value>
        string Family { get; }

        /// <summary>
        /// Gets or sets the fieldbus protocol id.
        /// </summary>
        int? FieldbusProtocolID { get; set; }

        /// <summary>
        /// Gets or sets the friction torque.
        /// </summary>
        /// <value>The friction torque.</value>
        double? FrictionTorque { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has BiSs encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has BiSs encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasBiSSEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has encoder.
        /// </summary>
        /// <value><c>True</c> if this instance has encoder; otherwise, <c>false</c>.</value>
        bool HasEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has en dat encoder.
        /// </summary>
        /// <value><c>True</c> if this instance has en dat encoder; otherwise, <c>false</c>.</value>
        bool? HasEnDatEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has hiperface encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has hiperface encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasHiperfaceEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has multiple turn encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has multiple turn encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasMultiTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a resolver encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has a resolver encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasResolverEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has single turn encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has single turn encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasSingleTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets the I2T down.
        /// </summary>
        double? I2TDown { get; set; }

        /// <summary>
        /// Gets or sets I2T up.
        /// </summary>
        double? I2TUp { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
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
        /// Gets a value indicating whether this instance is user defined motor.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is user defined motor; otherwise, <c>false</c>.
        /// </value>
        bool IsUserDefinedMotor { get; }

        /// <summary>
        /// Gets or sets the maximum acceleration.
        /// </summary>
        double? MaximumAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the maximum current.
        /// </summary>
        /// <value>The maximum current.</value>
        double? MaximumCurrent { get; set; }

        /// <summary>
        /// Gets or sets the maximum current field weakening.
        /// </summary>
        double? MaximumCurrentFieldWeakening { get; set; }

        /// <summary>
        /// Gets or sets the maximum perliminary control angle controlled operation.
        /// </summary>
        double? MaximumPerliminaryControlAngleControlledOperation { get; set; }

        /// <summary>
        /// Gets or sets the maximum perliminary control angle operated operation.
        /// </summary>
        double? MaximumPerliminaryControlAngleOperatedOperation { get; set; }

        /// <summary>
        /// Gets or sets the maximum rotation speed.
        /// </summary>
        double? MaximumRotationSpeed { get; set; }

        /// <summary>
        /// Gets or sets the maximum torque.
        /// </summary>
        /// <value>The maximum torque.</value>
        double? MaximumTorque { get; set; }

        /// <summary>
        /// Gets or sets the maximum velocity.
        /// </summary>
        double? MaximumVelocity { get; set; }

        /// <summary>
        /// Gets or sets the motor inductor.
        /// </summary>
        /// <value>The motor inductor.</value>
        double? MotorInductor { get; set; }

        /// <summary>
        /// Gets or sets the motor resistor.
        /// </summary>
        /// <value>The motor resistor.</value>
        double? MotorResistor { get; set; }

        /// <summary>
        /// Gets or sets the motor rotation speed.
        /// </summary>
        double? MotorRotationSpeed { get; set; }

        /// <summary>
        /// Gets or sets the type of the motor.
        /// </summary>
        /// <value>The type of the motor.</value>
        MotorType? MotorType { get; set; }

        /// <summary>
        /// Gets or sets the name of the motor.
        /// </summary>
        /// <value>The name of the motor.</value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is integrated.
        /// </summary>
        bool Integrated { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        /// <value>The part number.</value>
        string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the pole pairs.
        /// </summary>
        /// <value>The pole pairs.</value>
        int? PolePairs { get; set; }

        /// <summary>
        /// Gets or sets the preliminary control angle.
        /// </summary>
        double? PreliminaryControlAngle { get; set; }

        /// <summary>
        /// Gets or sets the preliminary control EMK constant.
        /// </summary>
        double? PreliminaryControlEMKConstant { get; set; }

        /// <summary>
        /// Gets or sets the preliminary control maximum velocity.
        /// </summary>
        double? PreliminaryControlMaximumVelocity { get; set; }

        /// <summary>
        /// Gets or sets the preliminary control minimum velocity.
        /// </summary>
        double? PreliminaryControlMinimumVelocity { get; set; }

        /// <summary>
        /// Gets or sets the rated current.
        /// </summary>
        double? RatedCurrent { get; set; }

        /// <summary>
        /// Rated speed of motor
        /// </summary>
        double? RatedRotationSpeed { get; set; }

        /// <summary>
        /// Gets or sets the rated torque.
        /// </summary>
        /// <value>The rated torque.</value>
        double? RatedTorque { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this motor is released.
        /// </summary>
        /// <value><c>true</c> if released; otherwise, <c>false</c>.</value>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the rotation speed dependent friction.
        /// </summary>
        double? RotationSpeedDependentFriction { get; set; }

        /// <summary>
        /// Gets or sets the rotor moment of inertia.
        /// </summary>
        double? RotorMomentOfInertia { get; set; }

        /// <summary>
        /// Gets or sets the sales status.
        /// </summary>
        /// <value>The sales status.</value>
        int? SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the Sap cacos identifier.
        /// </summary>
        /// <value>The Sap cacos identifier.</value>
        int? SapCacosId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports simulation.
        /// </summary>
        /// <value><c>true</c> if this instance supports simulation; otherwise, <c>false</c>.</value>
        bool? SimulationSupported { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        string Size { get; set; }

        /// <summary>
        /// The start rotational speed in the fields weakening mode.
        /// </summary>
        double? StartRotationalSpeedFieldWeakeningMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether encoder can be stored.
        /// </summary>
        bool? StoreEncoderSupported { get; set; }

        /// <summary>
        /// Gets or sets the time limit peak torque.
        /// </summary>
        double? TimeLimitPeakTorque { get; set; }

        /// <summary>
        /// Gets or sets the torque constant.
        /// </summary>
        /// <value>The torque constant.</value>
        double? TorqueConstant { get; set; }

        /// <summary>
        /// Gets or sets the type code.
        /// </summary>
        /// <value>The type code.</value>
        string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the voltage.
        /// </summary>
        /// <value>The voltage.</value>
        double? Voltage { get; set; }

        /// <summary>
        /// Gets or sets the MotorImageId needed for Oms.
        /// </summary>
        int? MotorImageId { get; set; }

        /// <summary>
        /// Gets or sets the motor curve id.
        /// </summary>
        int? MotorCurve { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has Nikon encoder.
        /// </summary>
        /// <value>
        ///   <c>True</c> if this instance has Nikon encoder; otherwise, <c>false</c>.
        /// </value>
        bool? HasNikonEncoder { get; set; }

        /// <summary>
        /// Gets or sets the current of the motor in standstill condition.
        /// </summary>
        double? StandStillCurrent { get; set; }

        /// <summary>
        /// Wie lange dauert der Vorgang, bis die Motorbremse geöffnet ist?
        /// </summary>
        double? OpenTimeBrake { get; set; }

        /// <summary>
        /// Wie lange dauert der Vorgang, bis die Motorbremse wieder geschlossen ist?
        /// </summary>
        double? CloseTimeBrake { get; set; }

        /// <summary>
        /// Gets or sets the supports field weakening.
        /// </summary>
        bool? SupportsFieldWeakening { get; set; }

        /// <summary>
        /// Gets or sets the max speed in field weakening.
        /// </summary>
        double? MaxSpeedFieldWeakening { get; set; }
    }
}
