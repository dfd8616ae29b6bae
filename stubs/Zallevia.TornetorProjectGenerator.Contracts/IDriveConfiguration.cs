// Stand-in for the TORNETOR project generator's drive configuration (not in the checkout): the components of a drive
// system by their catalogue ids and the axis' application values, as the plug-ins read them. Unset values are null.
namespace Zallevia.TornetorProjectGenerator.Contracts
{
    /// <summary>A drive system: controller, motor, gear, axis, mounting kit and motor cable.</summary>
    public interface IDriveConfiguration
    {
        DriveController Controller { get; }

        DriveMotor Motor { get; }

        /// <summary>The motor gear (null: none).</summary>
        DriveGear Gear { get; }

        DriveAxis Axis { get; }

        /// <summary>The mounting kit between motor and axis (null: not given).</summary>
        DriveMountingKit MountingKit { get; }

        /// <summary>The motor cable (null: not given).</summary>
        DriveMotorCable MotorCable { get; }
    }

    public class DriveController
    {
        public int SapCacosId { get; set; }

        /// <summary>Load voltage in V.</summary>
        public int? LoadVoltage { get; set; }

        public ControllerExtension Extension { get; set; }

        public Fieldbus Fieldbus { get; set; }

        public double? CurrentControlGain { get; set; }

        public double? CurrentControlTimeConstant { get; set; }

        public double? SpeedControlGain { get; set; }

        public double? SpeedControlTimeConstant { get; set; }

        public double? SpeedControlFilter { get; set; }

        public double? PositionControlGain { get; set; }

        public double? PositionControlCorrectionSpeed { get; set; }
    }

    public class DriveMotor
    {
        public int SapCacosId { get; set; }
    }

    public class DriveGear
    {
        public int SapCacosId { get; set; }

        /// <summary>The gear's data id in the catalogue (0: none given).</summary>
        public int GtrDatId { get; set; }
    }

    public class DriveAxis
    {
        public int SapCacosId { get; set; }

        /// <summary>Working stroke (first axis of a gantry) in mm.</summary>
        public double Length1 { get; set; }

        /// <summary>Working stroke of a gantry's second axis in mm.</summary>
        public double? Length2 { get; set; }

        public AxisSetup? Setup { get; set; }

        /// <summary>The connecting shaft of an axis with connecting shaft.</summary>
        public DriveConnectingShaft ConnectingShaft { get; set; }

        /// <summary>Moved load in kg.</summary>
        public double Load { get; set; }

        public Orientation? MountingPosition { get; set; }

        public bool? IsRotationPolarityInverted { get; set; }

        public SwitchType? LimitSwitch { get; set; }

        public SwitchType? HomingSwitch { get; set; }

        public double? MaximumVelocity { get; set; }

        public double? MaximumAcceleration { get; set; }

        public double? EmergencyStopAcceleration { get; set; }

        /// <summary>The homing method by its number (CiA 402).</summary>
        public int? HomingMethod { get; set; }

        public double? AxisZeroPoint { get; set; }
    }

    public class DriveConnectingShaft
    {
        public int SapCacosId { get; set; }

        /// <summary>Length in mm.</summary>
        public double Length { get; set; }
    }

    public class DriveMountingKit
    {
        public int SapCacosId { get; set; }
    }

    public class DriveMotorCable
    {
        /// <summary>Length in m.</summary>
        public double Length { get; set; }
    }

    /// <summary>An extension module in the controller.</summary>
    public enum ControllerExtension
    {
        None
    }

    /// <summary>The controller's fieldbus (the plug-ins name the members in several spellings).</summary>
    public enum Fieldbus
    {
        None,
        CAN,
        PROFIBUS,
        DeviceNet,
        EtherCAT,
        /// <summary>The fieldbus is an extension module.</summary>
        Plug_In,
        CanOpen = CAN,
        ProfiBus = PROFIBUS,
        EtherCat = EtherCAT
    }

    /// <summary>How the axis is built: a single axis, two axes with a connecting shaft, parallel axes.</summary>
    public enum AxisSetup
    {
        StandardAxis,
        AxisWithConnectionShaft,
        ParallelAxis,
        NormalSetup = StandardAxis,
        ConnectingShaft = AxisWithConnectionShaft,
        NotSupported = ParallelAxis
    }

    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>Switch contact: normally open or normally closed.</summary>
    public enum SwitchType
    {
        NO,
        NC,
        NormallyOpen = NO,
        NormallyClosed = NC
    }
}
