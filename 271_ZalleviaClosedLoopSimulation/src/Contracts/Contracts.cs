using System;
using System.Numerics;
using System.ComponentModel.Design.Serialization;


namespace Zallevia.ClosedLoopSimulation.Contracts
{
    #region Manager & Conroller
    /// <summary>
    /// Dieses Interface beschreibt den Manager, der die Berechnung und Simulation durchführt.
    /// </summary>
    public interface IClosedLoopSimulationManager
    {
        /// <summary>
        /// Gets the inertia ratio. The factor of total inertia to motor inertia.
        /// </summary>
        /// <value>The inertia ratio.</value>
        double InertiaRatio { get; }

        double[] BetragFreq { get; }

        double[] BetragNomFreq { get; }

        double[] OmegaFreq { get; }

        double[] PhaseFreq { get; }

        /// <summary>
        /// Gets the torque feed forward factor.
        /// </summary>
        /// <value>The torque feed forward.</value>
        double TorqueFeedForwardFactor { get; }

        /// <summary>
        /// Simulates the specified controller.
        /// </summary>
        IClosedLoopData Simulate(
            IController controller,
            IMotor motor,
            IAxis axis,
            IClutch clutch,
            double axisLength,
            double gearRatioIntern,
            double gearRatioExtern,
            double weight,
            double filterTime,
            bool optimize,
            int percent,
            OperatingMode mode,
            AxisSetup axisSetup,
            IMountingKit connectionShaft,
            double? connectionShaftLength,
            IGear gear,
            bool calculateFrequency,
            ICustomAbtrieb customAbtrieb,
            double motorCableLength,
            double motorCableCrossSection,
            double motorCableSpecificResistance
            );

       

        /// <summary>
        /// Simulates the specified controller.
        /// </summary>
        IClosedLoopData SimulateWithOpenShaft(
            IController controller,
            IMotor motor,
            double gearRatioIntern,
            double gearRatioExtern,
            double weight,
            double filterTime,
            bool optimize,
            OperatingMode operatingMode,
            double motorCableLength,
            double motorCableCrossSection,
            double motorCableSpecificResistance
            );


        /// <summary>
        /// Gets the Torque Feed Forewardfacotro
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="axisLength">Length of the axis.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">The axis setup.</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="connectionShaftLength">Length of the connection shaft.</param>
        /// <param name="gear">The gear.</param>
        double GetTorqueFeedForewardFactor(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear);

        /// <summary>
        /// Gets the inertia ratio.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="axisLength">Length of the axis.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">The axis setup.</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="connectionShaftLength">Length of the connection shaft.</param>
        /// <param name="gear">The gear.</param>
        double GetInertiaRatio(IController controller, IMotor motor, IClutch clutch, IAxis axis, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength, IGear gear);


        /// <summary>
        /// Gets the inertia ratio.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="gear1">The gear1.</param>
        /// <param name="gear2">The gear2.</param>
        /// <param name="gear3">The gear3.</param>
        /// <param name="workingStroke">Length of the axis.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">The axis setup.</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="connectionShaftLength">Length of the connection shaft.</param>
        double GetInertiaRatio(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3, double workingStroke, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength); 

        /// <summary>
        /// Simulates the open shaft.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="filterTime">The filter time.</param>
        IClosedLoopData SimulateOpenShaft(IController controller, IMotor motor, double filterTime, double motorCableLength = 0, double motorCableCrossSection = 0, double motorCableSpecificResistance = 0);

        /// <summary>
        /// Gets the total inertia.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="gear1">The gear1.</param>
        /// <param name="gear2">The gear2.</param>
        /// <param name="gear3">The gear3.</param>
        /// <param name="workingStroke">Length of the axis.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">The axis setup.</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="connectionShaftLength">Length of the connection shaft.</param>
        double GetTotalInertia(IController controller, IMotor motor, IAxis axis, IClutch clutch, IGear gear1, IGear gear2, IGear gear3, double workingStroke, double weight, AxisSetup axisSetup, IMountingKit connectionShaft, double? connectionShaftLength); 
    }

    /// <summary>
    /// Dieses Interface beschreibt die Regler-Komponenten.
    /// </summary>
    public interface IController
    {
        double? AmplificationIncrement { get; }

        double? AmplificationMaximum { get; }

        double? AmplificationMinimum { get; }

        double? DeadTimeControlLoop { get; }

        double? InternalResistance { get; }

        double? LoadVoltage { get; }

        double? SamplingTimeCurrent { get; }

        double? SamplingTimePosition { get; }

        double? SamplingTimeVelocity { get; }

        double? ScalingFactorCurrent { get; }

        double? ScalingFactorPosition { get; }

        double? ScalingFactorRotation { get; }

        double? TimeConstantIncrement { get; }

        double? TimeConstantMaximum { get; }

        double? TimeConstantMinimum { get; }

        double? ConversionFactorPositionController { get; }

        double? ConversionFactorSpeedController { get; }

        double? ScalingFactorPositionController { get; }

        double? ScalingFactorSpeedController { get; }

        int? Commutation { get; }

        int? CurrentControlStructure { get; }

        int? SpeedControlStructure { get; }

        int? OutputSpeedControl { get; } 
    }
    #endregion


    #region Configuration

    /// <summary>
    /// Beschreibt die Konfigurations-Komponenten.
    /// </summary>
    public interface IClosedLoopData
    {
        /// <summary>
        ///Betrag Freq
        /// </summary>
        double[] BetragFreq { get; }

        double[] BetragNomFreq { get; }

        /// <summary>
        /// Gets the current control gain.
        /// </summary>
        /// <value>The current control gain.</value>
        double CurrentControlGain { get; }

        /// <summary>
        /// Gets the current control time.
        /// </summary>
        /// <value>The current control time.</value>
        double CurrentControlTime { get; }

        double[] OmegaFreq { get; }

        double[] PhaseFreq { get; }

        /// <summary>
        /// Gets the position control correction velocity.
        /// </summary>
        /// <value>The position control correction velocity.</value>
        double PositionControlCorrectionVelocity { get; }

        /// <summary>
        /// Gets the position control dead range.
        /// </summary>
        /// <value>The position control dead range.</value>
        double PositionControlDeadRange { get; }

        /// <summary>
        /// Gets the position control gain.
        /// </summary>
        /// <value>The position control gain.</value>
        double PositionControlGain { get; }

        /// <summary>
        /// Gets the speed control filter.
        /// </summary>
        /// <value>The speed control filter.</value>
        double SpeedControlFilter { get; }

        /// <summary>
        /// Gets the speed control gain.
        /// </summary>
        /// <value>The speed control gain.</value>
        double SpeedControlGain { get; }

        /// <summary>
        /// Gets the speed control time.
        /// </summary>
        /// <value>The speed control time.</value>
        double SpeedControlTime { get; }

        // The inertia of the drive train and its ratio to the rotor's, which the drives logic (066) shows with a
        // simulation's controller settings.
        double TotalSystemInertia { get; }

        double InertiaRatio { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IClosedLoopData"/> is valid.
        /// </summary>
        /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
        bool Valid { get; }
    }

    /// <summary>
    /// Gets the properties of the selected motor.
    /// </summary>
    public interface IMotor
    {
        /// <summary>
        /// Gets the type code.
        /// </summary>
        /// <value>The type code.</value>
        string TypeCode { get; }

        /// <summary>
        /// Gets the type of the motor.
        /// </summary>
        /// <value>The type of the motor.</value>
        MotorType? MotorType { get; }

        double? RotorMomentOfInertia { get; }

        double? MotorInductor { get; }

        double? MotorResistor { get; }

        double? ComputingTimeMeasuringSystem { get; }

        double? EMKConstant { get; }

        double? TorqueConstant { get; }

        double? MaximumTorque { get; }
    }
    
    /// <summary>
    /// Gets the axis for the selected mechanic.
    /// </summary>
    public interface IAxis
    {
        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <value>The size.</value>
        int? Size { get; }


        /// <summary>
        /// Gets the spindle pitch.
        /// </summary>
        /// <value>The spindle pitch.</value>
        Double? SpindlePitch { get; }

        /// <summary>
        /// Gets a value indicating whether the actuator is a linear actuator.
        /// </summary>
        /// <value><c>true</c> if linear; otherwise, <c>false</c>.</value>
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

        double?  MomentOfInertiaBSide { get; }

        double? MomentOfInertiaSpindle { get; }

        double?  NoiseTransmission { get; }

        double? NullLength { get; }

        double? NullLengthL06 { get; }

        double? NullLengthL13 { get; }

        double? NullLengthL14  { get; }

        double? PhaseNoiseTransmission  { get; }

        double? PhaseStabilityPositionController { get; }

        double? PhaseStabilitySpeedController { get; }

        double? RemainingStrokeCover { get; }

        double? RemainingStrokeMount { get; }

        double? Stiffness { get; }

        double? StrokeDependingInertia { get; }

        double? ToothBeltConstant { get; }

        double? DurationRatedForce { get; }

        int? MechanicalType { get; }

        double? GainMarginPositionControllerDraft { get; }

        int? ThreeMassOscillatorModel { get; }

        double? StiffnessBallScrewNut { get; set; }

        double? DampingBallScrewNut { get; set; }

        int? CriterionSpeedController { get; }

    }

    /// <summary>
    /// Gets the clutch of this mounting kit.
    /// </summary>
    public interface IMountingKit
    {
        /// <summary>
        /// Gets the clutch.
        /// </summary>
        /// <value>The clutch.</value>
        IClutch Clutch { get; }
    }

    /// <summary>
    /// Gets the physical properties of this clutch.
    /// </summary>
    public interface IClutch
    {
        /// <summary>
        /// Gets the moment of inertia.
        /// </summary>
        /// <value>The moment of inertia.</value>
        double MomentOfInertia { get; }

        /// <summary>
        /// Gets the torsional stiffness.
        /// </summary>
        /// <value>The torsional stiffness.</value>
        double TorsionalStiffness { get; }

        double? MomentOfInertiaPole { get; }

        double? TorsionalStiffnessPole { get; }

        double? Damping { get; }
        
    }

    /// <summary>
    /// Schnittstelle um eigene Wert f. d. Getriebe (Mechanische Tolleranzen) einzugeben.
    /// </summary>
    public interface ICustomAbtrieb
    {
        double FI { get; set; }

        Stiffness Czr  { get; set; }
    } 

    /// <summary>
    /// Hilfsklasse für Steifigkeit.
    /// </summary>
    public enum Stiffness
    {
        LowStiffness,
        HighStiffness,
        RigidBody
    }


    #endregion

    #region Betriebsart

    /// <summary>
    /// Beschreibt die Achsen ausprägung.
    /// </summary>
    public enum AxisSetup
    {
        Standard,
        Guided,
        Synchronized
    }

    /// <summary>
    /// Beschreibt die Antriebstypen.
    /// </summary>
    public enum MotorType
    {
        Unkown,
        Stepper,
        Servo,
        BrushedDC,
        Linear,
        CommutedDC,
        CommutedMaxonDC
    }

    #endregion

    /// <summary>
    /// Describes the properties of a gear.
    /// </summary>
    public interface IGear
    {
        int? MechanicalConnections { get; }

        /// <summary>
        /// Gets the torsional stiffness.
        /// </summary>
        /// <value>The torsional stiffness.</value>
        Double? TorsionalStiffness { get; }

        /// <summary>
        /// Gets the numerator.
        /// </summary>
        /// <value>The numerator.</value>
        BigInteger Numerator { get; }

        /// <summary>
        /// Gets the denominator.
        /// </summary>
        /// <value>The denominator.</value>
        BigInteger Denominator { get; }

        /// <summary>
        /// Gets the moment of inertia motor.
        /// </summary>
        /// <value>The moment of inertia motor.</value>
        double? MomentOfInertiaMotor { get; }

        /// <summary>
        /// Gibt die Übersetzung als double wert zurück!
        /// </summary>
        double Ratio { get; }

    }

    public enum OperatingMode
    {
        Controlled,
        Operated
    }


    /// <summary>
    /// Beschreibt die Ausrichtung des Motors/der Achse.
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// Horizontal-Ausrichtung
        /// </summary>
        Horizontal,
        /// <summary>
        /// Vertikal-Ausrichtung
        /// </summary>
        Vertical
    }


}
