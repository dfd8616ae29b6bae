namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    using System;
    using Zallevia.Common.Doc;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInImplementation.CMMXBase.Properties;

    public partial class CMMXBaseVarsT
    {
        /// <summary>
        /// Defines the possible values for variable "StartDuringPositioning".
        /// </summary>
        public enum StartDuringPositioningEnum
        {
            /// <summary>
            /// Start command ignored during positionining
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(StartDuringPositioningEnum) + "_" + nameof(Ignore))]
            Ignore = 0,

            /// <summary>
            /// Start command is delayed until positionining is finished.
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(StartDuringPositioningEnum) + "_" + nameof(Delay))]
            Delay = 2, // = 0x02,

            /// <summary>
            /// Start command interrupts unclosed positionining.
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(StartDuringPositioningEnum) + "_" + nameof(Interrupt))]
            Interrupt = 1 // = 0x01
        }

        /// <summary>
        /// Values are not consecutive and must keep these exact numbers; Digital is 0x200, a single
        /// bit that is not set in any SynchronisationSignalFormEnum value.
        /// </summary>
        public enum SynchronisationInputEnum
        {
            /// <summary>
            /// Input from X10
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(SynchronisationInputEnum) + "_" + nameof(X10))]
            X10 = 0,

            /// <summary>
            /// Digital In inside controller
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(SynchronisationInputEnum) + "_" + nameof(Digital))]
            Digital = 512
        }

        /// <summary>
        /// Values are bit patterns rather than indices: ClockDirection is 0x100 and
        /// ClockwiseCounterclockwise is 0x500, which also contains the 0x100 bit. Test them by
        /// equality, not with HasFlag, because HasFlag(ClockDirection) is also true for
        /// ClockwiseCounterclockwise.
        /// </summary>
        public enum SynchronisationSignalFormEnum
        {
            /// <summary>
            /// AB signal format
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(SynchronisationSignalFormEnum) + "_" + nameof(AB))]
            AB = 0,

            /// <summary>
            /// ClockDirection format
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(SynchronisationSignalFormEnum) + "_" + nameof(ClockDirection))]
            ClockDirection = 256,

            /// <summary>
            /// ClockwiseCounterclockwise format
            /// </summary>
            [EnumString(
                typeof(Resources), AttributeStatus.Done,
                nameof(SynchronisationSignalFormEnum) + "_" + nameof(ClockwiseCounterclockwise))]
            ClockwiseCounterclockwise = 1280
        }

        /// <summary>
        /// Defines the possible values for variable "TraceOverrideMode".
        /// </summary>
        public enum TraceOverrideModeEnum
        {
            /// <summary>
            /// Replace is 0, so an uninitialised field of this enum reads as Replace.
            /// </summary>
            Replace = 0x00,
            /// <summary>
            /// Overlay is the only other value; any other number cast to this enum has no name.
            /// </summary>
            Overlay = 0x01
        }

        /// <summary>
        /// Defines the possible values for Variable "TraceSignalX", X = "1", "2", "3" or "4"
        /// </summary>
        public enum TraceSignalEnum
        {
            /// <summary>
            /// inactive
            /// </summary>
            Inactive = 0x40,

            /// <summary>
            /// velocity setpoint value
            /// </summary>
            RevolutionSetpoint = 0xE0,

            /// <summary>
            /// velocity value unfiltered
            /// </summary>
            RevolutionRaw = 0xE1,

            /// <summary>
            /// velocity value
            /// </summary>
            RevolutionFiltered = 0x100,

            /// <summary>
            /// active current setpoint value
            /// </summary>
            ActiveCurrentSetpoint = 0xC2,

            /// <summary>
            /// active current actual value
            /// </summary>
            ActiveCurrentActualValue = 0xC0,

            /// <summary>
            /// reactive current setpoint value
            /// </summary>
            ReactiveCurrentSetpoint = 0xC3,

            /// <summary>
            /// reactive current actual value
            /// </summary>
            ReactiveCurrentActualValue = 0xC1,

            /// <summary>
            /// phase current
            /// </summary>
            PhaseCurrent = 0x80,

            /// <summary>
            /// rotor position
            /// </summary>
            RotorPosition = 0xA0,

            /// <summary>
            /// position setpoint
            /// </summary>
            PositionSetpoint = 0x130,

            /// <summary>
            /// position value
            /// </summary>
            PositionActualValue = 0x110,

            /// <summary>
            /// DC-Bus voltage
            /// </summary>
            DCBusVoltage = 0x82,

            /// <summary>
            /// position lag
            /// </summary>
            FollowingError = 0x137,

            /// <summary>
            /// Limit switch 0, bit 0
            /// </summary>
            DigitalInLimitSwitch0 = 0x32,

            /// <summary>
            /// Limit switch 1, bit 1
            /// </summary>
            DigitalInLimitSwitch1 = 0x10032,

            /// <summary>
            /// Positioning started, bit 2
            /// </summary>
            PositioningStarted = 0x20032,

            /// <summary>
            /// Target position reached, bit 3
            /// </summary>
            TargetReached = 0x30032,

            /// <summary>
            /// Following error, bit 9
            /// </summary>
            FollowingErrorMessage = 0x70032,

            /// <summary>
            /// Error of any kind, bit 10
            /// </summary>
            ErrorOfAnyKind = 0x40032,

            /// <summary>
            /// Power Stage active, bit 14
            /// </summary>
            OutputStageActive = 0x50032,

            /// <summary>
            /// Home run active, bit 15
            /// </summary>
            HomingRunActive = 0x60032,

            /// <summary>
            /// controller enable
            /// </summary>
            ControllerEnable = 0x30,

            /// <summary>
            ///  CMMX custom object
            /// </summary>
            CustomObject = 0x10040,

            /// <summary>
            /// Force control value from 0 to maximum force
            /// </summary>
            Force = 0x00
        }

        /// <summary>
        /// Defines the possible values for variable "TraceTarget".
        /// </summary>
        public enum TraceTargetEnum
        {
            /// <summary>
            /// NewPage is 0, so default(TraceTargetEnum) selects a new page.
            /// </summary>
            NewPage = 0x00,
            /// <summary>
            /// ActualPage is the only non-zero value.
            /// </summary>
            ActualPage = 0x01
        }

        /// <summary>
        /// Defines the possible values for variable "TraceTrigger.EdgeA" and "TraceTrigger.EdgeB".
        /// </summary>
        public enum TraceTriggerEdgeEnum
        {
            /// <summary>
            /// Trailing is 0, so an unset edge reads as Trailing rather than as an invalid value.
            /// </summary>
            Trailing = 0x00,
            /// <summary>
            /// Rising sits at bit 8 (0x100), not 1, so these values do not overlap the
            /// TraceTriggerModeEnum values in bits 16 and 17. Keep the exact number.
            /// </summary>
            Rising = 0x100
        }

        /// <summary>
        /// Defines the possible values for variable "TraceTriggerModus".
        /// </summary>
        public enum TraceTriggerModeEnum
        {
            /// <summary>
            /// Used for internal initialization. Leave this entry unchanged.
            /// </summary>
            InvalidEnumEntry = 0x00,

            /// <summary>
            /// Normal (0x10000) and Single (0x20000) are single bits above 0xFFFF; zero is kept for
            /// InvalidEnumEntry, so an unset mode is never mistaken for a real one.
            /// </summary>
            Normal = 0x10000,
            /// <summary>
            /// Single is 0x20000, the bit next to Normal; no value combines both.
            /// </summary>
            Single = 0x20000
        }

        /// <summary>
        /// Defines values for variable "UnitTypeLinear".
        /// </summary>
        public enum UnitTypeLinearEnum
        {
            /// <summary>
            /// Metric
            /// </summary>
            Metric = 0,

            /// <summary>
            /// American
            /// </summary>
            Imperial = 1,

            // The CMMS-ST plug-in (194) names them so.
            SI = Metric,
            US = Imperial
        }

        /// <summary>
        /// Defines values for variable "UnitTypeRotation".
        /// </summary>
        public enum UnitTypeRotationEnum
        {
            /// <summary>
            /// Used for internal initialization.  Leave this entry unchanged.
            /// </summary>
            InvalidEnumEntry = 0,

            /// <summary>
            /// Revolution
            /// </summary>
            Revolution = 2,

            /// <summary>
            /// Degree
            /// </summary>
            Degree = 3,

            // The CMMS-ST plug-in (194) takes degrees as the SI unit and revolutions as the US one.
            SI = Degree,
            US = Revolution
        }


    }
}
