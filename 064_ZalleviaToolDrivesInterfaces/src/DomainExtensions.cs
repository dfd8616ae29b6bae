/*
 * Converts drive configuration objects into the closed-loop simulation's contract types through
 * extension methods named Convert. Each method builds a nested wrapper that copies the source
 * values when it is constructed. The wrappers hold snapshots, so later changes to the
 * configuration are not seen by an object that has already been converted. Controller and motor
 * values come from configuration containers, gear values come partly from the container's
 * numerator and denominator setting values, and axis, clutch and mounting kit values come straight
 * from configuration interfaces. The mounting kit conversion converts its clutch with the same
 * clutch wrapper that Convert uses for a single clutch.
 */
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using System.Numerics;
using Cfg = Zallevia.Drives.Configuration.Contract;
using Sim = Zallevia.ClosedLoopSimulation.Contracts;

namespace Zallevia.Tool.Drives.Interfaces
{
  public static class DomainExtensions
  {
    /// <summary>
    /// Returns null when the container holds no servo drive, so callers must handle a missing
    /// controller; otherwise the drive's values are copied into a ClosedLoopController.
    /// </summary>
    public static Sim.IController Convert(this IServoDriveConfigurationContainer servoDriveConfigurationContainer)
    {
      if (servoDriveConfigurationContainer.ServoDrive == null)
        return null;
      return new ClosedLoopController(servoDriveConfigurationContainer.ServoDrive);
    }

    /// <summary>
    /// Always returns a motor object, even when the container's motor is null; in that case every
    /// property of the result stays null, as ClosedLoopMotor shows.
    /// </summary>
    public static Sim.IMotor Convert(this IMotorConfigurationContainer motorContainer)
    {
      return new ClosedLoopMotor(motorContainer);
    }

    /// <summary>
    /// Returns null for a null container. For a gear whose Id is 10, the numerator and denominator
    /// come from the container's configuration values rather than from the gear, each defaulting to
    /// 1 when its value is missing, and the ratio is recomputed from them. Any other gear is copied
    /// as it stands.
    /// </summary>
    public static Sim.IGear Convert(this IGearConfigurationContainer gearConfigurationContainer)
    {
      Sim.IGear gear = null;
      if (gearConfigurationContainer != null && gearConfigurationContainer.Gear.Id == 10)
      {
        ClosedLoopGear closedLoopGear = new ClosedLoopGear(gearConfigurationContainer.Gear);
        // Fallback used when no numerator setting value is present.
        int numeratorValue = 1;
        int? numerator;
        if (gearConfigurationContainer == null)
        {
          numerator = new int?();
        }
        else
        {
          // Reads only the container's numerator value; the gear's own Numerator, which the
          // constructor copied, is overwritten below.
          var setupDefinitionValueContainer = gearConfigurationContainer.GearNumeratorConfigValueContainer;
          numerator = setupDefinitionValueContainer != null ? setupDefinitionValueContainer.GetAs<int>() : new int?();
        }
        if (numerator.HasValue)
          numeratorValue = numerator.Value;
        closedLoopGear.Numerator = new BigInteger(numeratorValue);
        int denominatorValue = 1;
        // The null-conditional yields null when the denominator value container is missing, which
        // leaves denominatorValue at 1.
        int? denominator = gearConfigurationContainer.GearDenominatorConfigValueContainer?.GetAs<int>();
        if (denominator.HasValue)
          denominatorValue = denominator.Value;
        closedLoopGear.Denominator = new BigInteger(denominatorValue);
        // Ratio must be set here because ClosedLoopGear does not derive it from Numerator and
        // Denominator. For example, numerator 3 and denominator 2 give 1.5, and with both values
        // missing the ratio is 1 / 1 = 1.
        closedLoopGear.Ratio = (double) closedLoopGear.Numerator / (double) closedLoopGear.Denominator;
        gear = closedLoopGear;
      }
      else if (gearConfigurationContainer != null)
        gear = new ClosedLoopGear(gearConfigurationContainer.Gear);
      return gear;
    }

    /// <summary>
    /// Always wraps the axis; the result holds the axis values as they were at the time of the
    /// call.
    /// </summary>
    public static Sim.IAxis Convert(this Cfg.IAxis axis)
    {
      return new ClosedLoopAxis(axis);
    }

    /// <summary>
    /// The simulation's AxisSetup with the same value (both enums list Standard, Guided, Synchronized in that order).
    /// </summary>
    public static Sim.AxisSetup Convert(this Cfg.AxisSetup axisSetup)
    {
      // The cast keeps the underlying integer value, so the mapping holds only while both enums
      // keep the same values.
      return (Sim.AxisSetup)axisSetup;
    }

    public static Sim.IMountingKit Convert(this Cfg.IMountingKit mountingKit)
    {
      return new ClosedLoopMountingKit(mountingKit);
    }

    public static Sim.IClutch Convert(this Cfg.IClutch clutch)
    {
      return new ClosedLoopClutch(clutch);
    }

    /// <summary>
    /// Mounting kit wrapper that carries only a converted clutch.
    /// </summary>
    internal class ClosedLoopMountingKit : Sim.IMountingKit
    {
      public ClosedLoopMountingKit(Cfg.IMountingKit mountingKit)
      {
        // Converts the kit's clutch during construction, so the clutch values are fixed at the
        // moment the kit is converted.
        this.Clutch = new DomainExtensions.ClosedLoopClutch(mountingKit.Clutch);
      }

      public Sim.IClutch Clutch { get; }
    }

    /// <summary>
    /// Clutch snapshot; the nullable pole and damping values are passed through unchanged, null
    /// included.
    /// </summary>
    internal class ClosedLoopClutch : Sim.IClutch
    {
      public ClosedLoopClutch(Cfg.IClutch clutch)
      {
        this.MomentOfInertia = clutch.MomentOfInertia;
        this.TorsionalStiffness = clutch.TorsionalStiffness;
        this.MomentOfInertiaPole = clutch.MomentOfInertiaPole;
        this.TorsionalStiffnessPole = clutch.TorsionalStiffnessPole;
        this.Damping = clutch.Damping;
      }

      public double MomentOfInertia { get; }

      public double TorsionalStiffness { get; }

      public double? MomentOfInertiaPole { get; }

      public double? TorsionalStiffnessPole { get; }

      public double? Damping { get; }
    }

    /// <summary>
    /// Axis snapshot that copies every configuration value one to one; only the source's Linear
    /// value is renamed, to IsLinear.
    /// </summary>
    internal class ClosedLoopAxis : Sim.IAxis
    {
      public ClosedLoopAxis(Cfg.IAxis axis)
      {
        this.Size = axis.Size;
        this.IsLinear = axis.Linear;
        this.IsUserDefinedAxis = axis.IsUserDefinedAxis;
        this.FeedConstant = axis.FeedConstant;
        this.EffectiveDiameter = axis.EffectiveDiameter;
        this.FrictionParameterZ1 = axis.FrictionParameterZ1;
        this.FrictionParameterZ2 = axis.FrictionParameterZ2;
        this.GearReductionERMB = axis.GearReductionERMB;
        this.MassGuidance = axis.MassGuidance;
        this.MassSpecific = axis.MassSpecific;
        this.MaximumDriveTorqueShaft = axis.MaximumDriveTorqueShaft;
        this.MomentOfInertiaActuator = axis.MomentOfInertiaActuator;
        this.MomentOfInertiaBSide = axis.MomentOfInertiaBSide;
        this.MomentOfInertiaSpindle = axis.MomentOfInertiaSpindle;
        this.NoiseTransmission = axis.NoiseTransmission;
        this.NullLength = axis.NullLength;
        this.NullLengthL06 = axis.NullLengthL06;
        this.NullLengthL13 = axis.NullLengthL13;
        this.NullLengthL14 = axis.NullLengthL14;
        this.PhaseNoiseTransmission = axis.PhaseNoiseTransmission;
        this.PhaseStabilityPositionController = axis.PhaseStabilityPositionController;
        this.PhaseStabilitySpeedController = axis.PhaseStabilitySpeedController;
        this.RemainingStrokeCover = axis.RemainingStrokeCover;
        this.RemainingStrokeMount = axis.RemainingStrokeMount;
        this.SpindlePitch = axis.SpindlePitch;
        this.Stiffness = axis.Stiffness;
        this.StrokeDependingInertia = axis.StrokeDependingInertia;
        this.ToothBeltConstant = axis.ToothBeltConstant;
        this.DurationRatedForce = axis.DurationRatedForce;
        this.MechanicalType = axis.MechanicalType;
        this.GainMarginPositionControllerDraft = axis.GainMarginPositionControllerDraft;
        this.ThreeMassOscillatorModel = axis.ThreeMassOscillatorModel;
        this.StiffnessBallScrewNut = axis.StiffnessBallScrewNut;
        this.DampingBallScrewNut = axis.DampingBallScrewNut;
        this.CriterionSpeedController = axis.CriterionSpeedController;
      }

      public int? Size { get; }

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

      public int? MechanicalType { get; }

      public double? GainMarginPositionControllerDraft { get; }

      public bool IsUserDefinedAxis { get; }

      public int? ThreeMassOscillatorModel { get; }

      /// <summary>
      /// Unlike the other axis values, this one and DampingBallScrewNut have setters, so they can
      /// be changed after conversion.
      /// </summary>
      public double? StiffnessBallScrewNut { get; set; }

      public double? DampingBallScrewNut { get; set; }

      public int? CriterionSpeedController { get; }
    }

    /// <summary>
    /// Public, mutable gear snapshot; Numerator, Denominator, Ratio and IsIntegrated can be
    /// overwritten after construction, as Convert does for a gear with Id 10.
    /// </summary>
    public class ClosedLoopGear : Sim.IGear
    {
      private BigInteger _numerator;
      private BigInteger _denominator;
      private double _ratio;
      private bool _isIntegrated;

      public ClosedLoopGear(Cfg.IGear gear)
      {
        this.MechanicalConnections = gear.MechanicalConnections;
        this.TorsionalStiffness = gear.TorsionalStiffness;
        this.MomentOfInertiaMotor = gear.MomentOfInertiaMotor;
        this.Numerator = gear.Numerator;
        this.Denominator = gear.Denominator;
        // Copied from the configured GearRatio, not computed from Numerator and Denominator.
        this.Ratio = gear.GearRatio;
        this.IsIntegrated = gear.Integrated;
      }

      public int? MechanicalConnections { get; }

      public double? TorsionalStiffness { get; }

      public BigInteger Numerator
      {
        get => this._numerator;
        set => this._numerator = value;
      }

      public BigInteger Denominator
      {
        get => this._denominator;
        set => this._denominator = value;
      }

      /// <summary>
      /// A plain stored value with no link to Numerator and Denominator; whoever changes those must
      /// also set Ratio to keep the three consistent.
      /// </summary>
      public double Ratio
      {
        get => this._ratio;
        set => this._ratio = value;
      }

      public double? MomentOfInertiaMotor { get; }

      public bool IsIntegrated
      {
        get => this._isIntegrated;
        set => this._isIntegrated = value;
      }
    }

    /// <summary>
    /// Controller snapshot that copies each configuration value one to one, nulls included.
    /// </summary>
    internal class ClosedLoopController : Sim.IController
    {
      public ClosedLoopController(Cfg.IController controller)
      {
        this.AmplificationIncrement = controller.AmplificationIncrement;
        this.AmplificationMaximum = controller.AmplificationMaximum;
        this.AmplificationMinimum = controller.AmplificationMinimum;
        this.DeadTimeControlLoop = controller.DeadTimeControlLoop;
        this.InternalResistance = controller.InternalResistance;
        this.LoadVoltage = controller.LoadVoltage;
        this.SamplingTimeCurrent = controller.SamplingTimeCurrent;
        this.SamplingTimePosition = controller.SamplingTimePosition;
        this.SamplingTimeVelocity = controller.SamplingTimeVelocity;
        this.ScalingFactorCurrent = controller.ScalingFactorCurrent;
        this.ScalingFactorPosition = controller.ScalingFactorPosition;
        this.ScalingFactorPositionController = controller.ScalingFactorPositionController;
        this.TimeConstantIncrement = controller.TimeConstantIncrement;
        this.TimeConstantMaximum = controller.TimeConstantMaximum;
        this.TimeConstantMinimum = controller.TimeConstantMinimum;
        this.ConversionFactorPositionController = controller.ConversionFactorPositionController;
        this.ConversionFactorSpeedController = controller.ConversionFactorSpeedController;
        this.ScalingFactorRotation = controller.ScalingFactorRotation;
        this.ScalingFactorSpeedController = controller.ScalingFactorSpeedController;
        this.Commutation = controller.Commutation;
        this.CurrentControlStructure = controller.CurrentControlStructure;
        this.SpeedControlStructure = controller.SpeedControlStructure;
        this.OutputSpeedControl = controller.OutputSpeedControl;
      }

      public double? AmplificationIncrement { get; }

      public double? AmplificationMaximum { get; }

      public double? AmplificationMinimum { get; }

      public double? DeadTimeControlLoop { get; }

      public double? InternalResistance { get; }

      public double? LoadVoltage { get; }

      public double? SamplingTimeCurrent { get; }

      public double? SamplingTimePosition { get; }

      public double? SamplingTimeVelocity { get; }

      public double? ScalingFactorCurrent { get; }

      public double? ScalingFactorPosition { get; }

      public double? ScalingFactorRotation { get; }

      public double? TimeConstantIncrement { get; }

      public double? TimeConstantMaximum { get; }

      public double? TimeConstantMinimum { get; }

      public double? ConversionFactorPositionController { get; }

      public double? ConversionFactorSpeedController { get; }

      public double? ScalingFactorPositionController { get; }

      public double? ScalingFactorSpeedController { get; }

      public int? Commutation { get; }

      public int? CurrentControlStructure { get; }

      public int? SpeedControlStructure { get; }

      public int? OutputSpeedControl { get; }
    }

    /// <summary>
    /// Motor snapshot built from a motor configuration container; it mixes the container's setting
    /// values with values taken from the catalogue motor.
    /// </summary>
    internal class ClosedLoopMotor : Sim.IMotor
    {
      public ClosedLoopMotor(IMotorConfigurationContainer motorConfigurationContainer)
      {
        // With no container or no motor, construction stops here and every property stays null.
        if (motorConfigurationContainer?.Motor == null)
          return;
        // The configured motor type is read as an integer and cast to the simulation's MotorType,
        // so the integer values of both must match.
        this.MotorType = new Sim.MotorType?((Sim.MotorType) motorConfigurationContainer.MotorType.GetAs<int>());
        // The configured rotor inertia is multiplied by 10000.0 before it reaches the simulation;
        // a setting of 0.0002, for example, becomes 2.0.
        this.RotorMomentOfInertia = new double?(motorConfigurationContainer.MotorRotorInertia.GetAs<double>() * 10000.0);
        this.MotorInductor = new double?(motorConfigurationContainer.MotorInductance.GetAs<double>());
        this.MotorResistor = new double?(motorConfigurationContainer.MotorResistance.GetAs<double>());
        this.TorqueConstant = new double?(motorConfigurationContainer.MotorTorqueConstant.GetAs<double>());
        // 0.06 is the default; for a motor that is not user defined, it is replaced below by the
        // catalogue motor's value, which may be null.
        this.ComputingTimeMeasuringSystem = new double?(0.06);
        if (!motorConfigurationContainer.IsMotorUserDefined)
          this.ComputingTimeMeasuringSystem = motorConfigurationContainer.Motor.ComputingTimeMeasuringSystem;
        // A user-defined motor takes its EMK constant from the container's setting value; any
        // other motor takes it from the catalogue motor.
        if (motorConfigurationContainer.IsMotorUserDefined)
        {
          this.EMKConstant = new double?(motorConfigurationContainer.MotorEMKConstant.GetAs<double>());
        }
        else
          this.EMKConstant = motorConfigurationContainer.Motor.EMKConstant;
        this.TypeCode = motorConfigurationContainer.MotorIdentCode.GetAs<string>();
        // Taken from the catalogue motor even when the motor is user defined.
        this._maximumTorque = motorConfigurationContainer.Motor.MaximumTorque;
      }

      public Sim.MotorType? MotorType { get; }

      public double? RotorMomentOfInertia { get; }

      public double? MotorInductor { get; }

      public double? MotorResistor { get; }

      public double? ComputingTimeMeasuringSystem { get; }

      public double? EMKConstant { get; }

      public double? TorqueConstant { get; }

      public string TypeCode { get; }

      // The catalogue motor's maximum torque, which the simulation's motor contract names.
      public double? MaximumTorque => _maximumTorque;

      private readonly double? _maximumTorque;
    }
  }
}
