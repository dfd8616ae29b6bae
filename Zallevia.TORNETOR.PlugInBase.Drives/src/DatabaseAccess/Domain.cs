// The drive component records of the drives database (the closed-loop simulation 170, the limit calculations 223, the
// device broker 288 read them). A value the database may lack is nullable.
namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain
{
    /// <summary>Motor kinds; the number is the motor type code the closed-loop optimiser takes (2, 3, 5, 6: three-phase).</summary>
    public enum MotorType
    {
        DC = 1,
        ServoMotor = 2,
        SlottedServoMotor = 3,
        StepperMotor = 4,
        LinearMotor = 5,
        DirectLinearDrive = 6
    }

    /// <summary>
    /// Mechanical types of axes (Axis.MechanicalType), as the closed-loop model tells them apart: 2 driven through a
    /// gear by a neighbouring axis or rotary table, 4 tooth belt, 5 stiff ball screw spindle, 6 drive over an effective
    /// diameter (roller).
    /// </summary>
    public enum MechanicalType
    {
        Gear = 2,
        ToothBeltElement = 4,
        Spindle = 5,
        Roller = 6
    }

    /// <summary>A motor of the drives database.</summary>
    public class Motor
    {
        public int Id { get; set; }
        /// <summary>The motor's number in the order system (the project generator names the motor by it).</summary>
        public int? SapCacosId { get; set; }
        /// <summary>The motor's frame size as its type code gives it (e.g. 42-S).</summary>
        public string Size { get; set; }
        public string TypeCode { get; set; }
        /// <summary>The motor's order extension, dash-separated fields (the second names the bus protocol, e.g. DIO).</summary>
        public string Extension { get; set; }
        public MotorType? MotorType { get; set; }
        /// <summary>kgcm².</summary>
        public double? RotorMomentOfInertia { get; set; }
        public double? MotorResistor { get; set; }
        public double? MotorInductor { get; set; }
        public double? EMKConstant { get; set; }
        public double? PreliminaryControlEMKConstant { get; set; }
        public double? TorqueConstant { get; set; }
        public double? MaximumTorque { get; set; }
        public double? MaximumAcceleration { get; set; }
        public double? MaximumRotationSpeed { get; set; }
        public double? MaximumVelocity { get; set; }
        public double? MaximumCurrentFieldWeakening { get; set; }
        public double? FrictionTorque { get; set; }
        public double? RotationSpeedDependentFriction { get; set; }
        public int? PolePairs { get; set; }
        /// <summary>ms.</summary>
        public double? ComputingTimeMeasuringSystem { get; set; }
        public bool IsUserDefinedMotor { get; set; }
        public bool Released { get; set; }
        public bool Brake { get; set; }
        public bool HasEncoder { get; set; }
        /// <summary>Whether the controller can calibrate / store the motor's encoder, and simulate the motor (null: not known, not supported).</summary>
        public bool CalibrateEncoderSupported { get; set; }
        public bool? StoreEncoderSupported { get; set; }
        public bool? SimulationSupported { get; set; }
        /// <summary>Nominal voltage of the motor (V; null: any load voltage).</summary>
        public double? Voltage { get; set; }
        public bool? HasMultiTurnEncoder { get; set; }
        public bool? HasSingleTurnEncoder { get; set; }
        public bool? HasEnDatEncoder { get; set; }
        public bool? HasHiperfaceEncoder { get; set; }
        /// <summary>A.</summary>
        public double? RatedCurrent { get; set; }
        /// <summary>Time constants of the I²t monitoring (ms).</summary>
        public double? I2TUp { get; set; }
        public double? I2TDown { get; set; }
        /// <summary>Commutation angle (°) and velocity range (1/min) of the motor's preliminary control.</summary>
        public double? PreliminaryControlAngle { get; set; }
        public double? PreliminaryControlMinimumVelocity { get; set; }
        public double? PreliminaryControlMaximumVelocity { get; set; }
        /// <summary>The controllers that drive the motor (empty: all).</summary>
        [System.Xml.Serialization.XmlArrayItem("Id")]
        public System.Collections.Generic.List<int> ControllerIds { get; set; }
        /// <summary>A.</summary>
        public double? MaximumCurrent { get; set; }
        /// <summary>s.</summary>
        public double? TimeLimitPeakTorque { get; set; }
        /// <summary>The motor's order code (its fields separated by '-').</summary>
        public string IdentCode { get; set; }
        public string Name { get; set; }
        public bool? HasResolverEncoder { get; set; }
        public bool? HasBiSSEncoder { get; set; }
        /// <summary>The id of the motor's encoder in the database.</summary>
        public int? EncoderID { get; set; }
    }

    /// <summary>A motor controller of the drives database.</summary>
    public class Controller : IDevice
    {
        public int Id { get; set; }
        /// <summary>The controller's number in the order system.</summary>
        public int? SapCacosId { get; set; }
        /// <summary>The controller's order code (its fields separated by '-').</summary>
        public string IdentCode { get; set; }
        public string TypeCode { get; set; }
        public double? LoadVoltage { get; set; }
        public double? EfficiencyLoadVoltage { get; set; }
        public double? InternalResistance { get; set; }
        /// <summary>µs.</summary>
        public double? SamplingTimeCurrent { get; set; }
        public double? DeadTimeControlLoop { get; set; }
        public double? SamplingTimeVelocity { get; set; }
        public double? SamplingTimePosition { get; set; }
        public double? AmplificationMinimum { get; set; }
        public double? AmplificationMaximum { get; set; }
        public double? AmplificationIncrement { get; set; }
        public double? TimeConstantMinimum { get; set; }
        public double? TimeConstantMaximum { get; set; }
        public double? TimeConstantIncrement { get; set; }
        public double? ScalingFactorCurrent { get; set; }
        public double? ScalingFactorRotation { get; set; }
        public double? ScalingFactorPosition { get; set; }
        public double? ConversionFactorSpeedController { get; set; }
        public double? ConversionFactorPositionController { get; set; }
        public double? ScalingFactorSpeedController { get; set; }
        public double? ScalingFactorPositionController { get; set; }
        public string Name { get; set; }
        /// <summary>The controller's type code in the CACOS system (parameter file names).</summary>
        public string CacosTypeCode { get; set; }
        public bool Released { get; set; }
        /// <summary>Structure codes of the closed loop (commutation, current and speed control, speed output).</summary>
        public int? Commutation { get; set; }
        public int? CurrentControlStructure { get; set; }
        public int? SpeedControlStructure { get; set; }
        public int? OutputSpeedControl { get; set; }
        /// <summary>A.</summary>
        public double? RatedCurrent { get; set; }
        /// <summary>A.</summary>
        public double? MaximumCurrent { get; set; }
        /// <summary>s.</summary>
        public double? TimeLimitMaximumPower { get; set; }

        /// <summary>The rated current (A) at each PWM frequency (kHz) of the power stage.</summary>
        [System.Xml.Serialization.XmlArrayItem("Point")]
        public System.Collections.Generic.List<RatedCurrentCharacteristic> RatedCurrentCharacteristics { get; set; }

        /// <summary>The maximum current (A) the controller delivers for an I²t time (s) at a PWM frequency (kHz).</summary>
        [System.Xml.Serialization.XmlArrayItem("Point")]
        public System.Collections.Generic.List<MaximumCurrentCharacteristic> MaximumCurrentCharacteristics { get; set; }

        /// <summary>Sets RatedCurrent to the rated current at the PWM frequency (kept where the characteristic has no point).</summary>
        public void CalculateRatedCurrent(int pwmFrequency)
        {
            if (RatedCurrentCharacteristics == null) return;
            foreach (RatedCurrentCharacteristic point in RatedCurrentCharacteristics)
            {
                if (point.PwmFrequency == pwmFrequency)
                {
                    RatedCurrent = point.RatedCurrent;
                    return;
                }
            }
        }

        /// <summary>Sets MaximumCurrent to the maximum current at the PWM frequency and I²t time (kept where there is no point).</summary>
        public void CalculateMaximumCurrent(int pwmFrequency, double currentSquaredTimesTime)
        {
            if (MaximumCurrentCharacteristics == null) return;
            foreach (MaximumCurrentCharacteristic point in MaximumCurrentCharacteristics)
            {
                if (point.PwmFrequency == pwmFrequency && point.CurrentSquaredTimesTime == currentSquaredTimesTime)
                {
                    MaximumCurrent = point.MaximumCurrent;
                    return;
                }
            }
        }
    }

    /// <summary>A point of a controller's rated current characteristic.</summary>
    public class RatedCurrentCharacteristic
    {
        /// <summary>kHz.</summary>
        public int PwmFrequency { get; set; }
        /// <summary>A.</summary>
        public double RatedCurrent { get; set; }
    }

    /// <summary>A point of a controller's maximum current characteristic.</summary>
    public class MaximumCurrentCharacteristic
    {
        /// <summary>kHz.</summary>
        public int PwmFrequency { get; set; }
        /// <summary>The I²t time (s).</summary>
        public double CurrentSquaredTimesTime { get; set; }
        /// <summary>A.</summary>
        public double MaximumCurrent { get; set; }
    }

    /// <summary>An axis (mechanics) of the drives database.</summary>
    public class Axis
    {
        internal Axis Copy()
        {
            return (Axis)MemberwiseClone();
        }

        public int Id { get; set; }
        /// <summary>The axis' number in the order system.</summary>
        public int? SapCacosId { get; set; }
        /// <summary>The axis' design (its type code's family, e.g. EHMD).</summary>
        public string Design { get; set; }
        public string TypeCode { get; set; }
        public bool Linear { get; set; }
        public bool IsUserDefinedAxis { get; set; }
        /// <summary>N.</summary>
        public double? UsableForce { get; set; }
        /// <summary>N.</summary>
        public double? PermissibleForceZAxis { get; set; }
        /// <summary>Whether the axis can be simulated (null: not known, not supported).</summary>
        public bool? SimulationSupported { get; set; }
        /// <summary>How the axis is set up: alone or driven through a connecting shaft.</summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup AxisSetup { get; set; }
        public int? MechanicalType { get; set; }
        public int? Size { get; set; }
        public int? AxisTypeID { get; set; }
        public int? ForceTransferPrincipleID { get; set; }
        public int? GuidanceID { get; set; }
        public int? GuidanceConstructionID { get; set; }
        /// <summary>Lengths in mm.</summary>
        public double? NullLength { get; set; }
        public double? NullLengthL06 { get; set; }
        public double? NullLengthL13 { get; set; }
        public double? NullLengthL14 { get; set; }
        public double? MinimumLength { get; set; }
        public double? RemainingStrokeCover { get; set; }
        public double? RemainingStrokeMount { get; set; }
        public double? EffectiveDiameter { get; set; }
        public double? SpindlePitch { get; set; }
        public double? FeedConstant { get; set; }
        public double? ConnectionShaftLength { get; set; }
        public double? DurationRatedForce { get; set; }
        public double? MaximumAxialForce { get; set; }
        public double? MaximumDriveTorqueShaft { get; set; }
        public double? MaximumVelocity { get; set; }
        public double? MaximumAcceleration { get; set; }
        public double? GearReductionERMB { get; set; }
        public double? StrokeDependingInertia { get; set; }
        public double? MomentOfInertiaActuator { get; set; }
        public double? MomentOfInertiaBSide { get; set; }
        public double? MomentOfInertiaSpindle { get; set; }
        public double? Stiffness { get; set; }
        public double? ToothBeltConstant { get; set; }
        public double? MassGuidance { get; set; }
        public double? MassSpecific { get; set; }
        public double? FrictionParameterZ1 { get; set; }
        public double? FrictionParameterZ2 { get; set; }
        public double? EModuleSteel { get; set; }
        public double? MaterialDensity { get; set; }
        public double? EulersBucklingLoad { get; set; }
        public double? SafetyBucklingLoad { get; set; }
        public double? EigenValueFlexuralVibration { get; set; }
        public double? SafetyFactorFlexuralVibration { get; set; }
        /// <summary>Closed-loop design margins of the axis.</summary>
        public double? PhaseStabilitySpeedController { get; set; }
        public double? PhaseNoiseTransmission { get; set; }
        public double? NoiseTransmission { get; set; }
        public double? PhaseStabilityPositionController { get; set; }
        public double? GainMarginPositionControllerDraft { get; set; }
        /// <summary>The axis family (ERMO, EPCO, ELGR, ...) and the type code's extension (stroke and options).</summary>
        public string Family { get; set; }
        public string Extension { get; set; }
        public bool Released { get; set; }
        /// <summary>mm (null or 0: no fixed length).</summary>
        public int? Length { get; set; }
        public bool Unlimited { get; set; }
        public bool HasCustomWorkingStroke { get; set; }
        public bool InternalGearPresent { get; set; }
        public double? InternalGear { get; set; }
        /// <summary>kg (null: the axis must not be mounted vertically).</summary>
        public double? MaximumLoadVertical { get; set; }
        public string IdentCode { get; set; }
        /// <summary>mm; the stroke of the axis as ordered.</summary>
        public double? WorkingStroke { get; set; }
        public int? ThreeMassOscillatorModel { get; set; }
        public int? CriterionSpeedController { get; set; }
        public double? StiffnessBallScrewNut { get; set; }
        public double? DampingBallScrewNut { get; set; }

        /// <summary>Whether the other axis has the same mechanical data (the device need not be set up again).</summary>
        public bool IsInternalDataSetEqualWith(Axis other)
        {
            return other != null && other.MechanicalType == MechanicalType && other.Size == Size && other.Linear == Linear
                   && other.FeedConstant == FeedConstant && other.EffectiveDiameter == EffectiveDiameter
                   && other.GearReductionERMB == GearReductionERMB;
        }
    }

    /// <summary>A clutch of the drives database.</summary>
    public class Clutch
    {
        public int Id { get; set; }
        public double TorsionalStiffness { get; set; }
        /// <summary>kgmm².</summary>
        public double MomentOfInertia { get; set; }
        public double? TorsionalStiffnessPole { get; set; }
        public double? MomentOfInertiaPole { get; set; }
        public double? Damping { get; set; }
        /// <summary>The motor and axis the clutch joins; parallel mount (belt) or axial.</summary>
        public int MotorId { get; set; }
        public int AxisId { get; set; }
        public bool ParallelMount { get; set; }
    }

    /// <summary>A gear of the drives database.</summary>
    public class Gear
    {
        public int Id { get; set; }
        /// <summary>The id a configuration stores for the gear.</summary>
        public int DataId { get; set; }
        /// <summary>The EMCA's name of the id a configuration stores (DataId).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? IdentificationId { get { return DataId; } }
        public int? MechanicalConnections { get; set; }
        public double? TorsionalStiffness { get; set; }
        public double? MomentOfInertiaMotor { get; set; }
        /// <summary>The gear's name (a translation key of the database).</summary>
        public string Name { get; set; }
        public GearFactor Factor { get; set; }
        /// <summary>A gear made for a customer (not of the standard range).</summary>
        public bool IsSpecial { get; set; }
    }

    /// <summary>A mounting kit (motor to axis); a connection shaft carries its own clutch.</summary>
    public class MountingKit
    {
        public int Id { get; set; }
        /// <summary>The kit's number in the order system.</summary>
        public int? SapCacosID { get; set; }
        public Clutch Clutch { get; set; }
        /// <summary>A connection shaft (between two axes) rather than a motor mounting.</summary>
        public bool IsConnectionShaft { get; set; }
        public int? MotorId { get; set; }
        public int? AxisId { get; set; }
        public int? GearId { get; set; }
        public string IdentCode { get; set; }
        /// <summary>Whether the kit is built into the axis (no separate part to order).</summary>
        public bool IsInternalMountingKit { get; set; }
        /// <summary>Whether the kit is the default one of its axis and motor.</summary>
        public bool IsDefault { get; set; }
        /// <summary>Whether the kit mounts the motor parallel to the axis.</summary>
        public bool ParallelMount { get; set; }
    }

    /// <summary>A drive system (a product family of motors, axes and controllers) of the drives database.</summary>
    public class DriveSystem
    {
        public int Id { get; set; }
        public string TranslationKey { get; set; }
        public bool Released { get; set; }
        /// <summary>The controllers that drive the system.</summary>
        [System.Xml.Serialization.XmlArrayItem("Id")]
        public System.Collections.Generic.List<int> ControllerIds { get; set; }
        /// <summary>The motor/axis pairs of the system.</summary>
        [System.Xml.Serialization.XmlArrayItem("Combination")]
        public System.Collections.Generic.List<DriveSystemCombination> Combinations { get; set; }
    }

    /// <summary>The drive systems by their ids in the database.</summary>
    public enum DriveSystemEnum
    {
        MotorAxisCombination = 1,
        AxisMotorUnit = 2,
        DirectDrive = 3,
        SpecialDrive = 4,
        MotorUnit = 5
    }

    /// <summary>The direction of the homing run (the database's measure images differ by it).</summary>
    public enum HomingDirection
    {
        Positive = 0,
        Negative = 1
    }

    /// <summary>The ratio of a gear: motor revolutions (numerator) per output revolutions (denominator).</summary>
    public class GearFactor
    {
        public int Numerator { get; set; }
        public int Denominator { get; set; }

        public double ToDouble()
        {
            return (double)Numerator / Denominator;
        }
    }

}
