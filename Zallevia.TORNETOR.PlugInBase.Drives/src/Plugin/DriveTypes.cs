// Written for this build from their callers (the drive plug-ins of tornetor_a/b/c use these in the signatures they
// override and in their messages): the first commit holds no declaration. DeviceError lists the errors the plug-ins map
// their device error codes to (the names they use).
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>Whether a synchronisation may go on.</summary>
    public enum SyncAccessResult
    {
        Unrestricted,
        Cancel
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Manager
{
    /// <summary>State of a failed communication call.</summary>
    public enum CommStatus
    {
        Error,
        TimeOut,
        CommunicationError,
        CommunicationTimeout
    }

    /// <summary>A communication call failed; its error description.</summary>
    public class CallErrorEventArgs : EventArgs
    {
        public CallErrorEventArgs(Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription error)
        {
            Error = error;
        }

        public Zallevia.TORNETOR.PlugInBase.Communication.ErrorDescription Error { get; private set; }
    }

    /// <summary>Errors of a drive, as the plug-ins map their device error codes (Nothing: no error).</summary>
    public enum DeviceError
    {
        Nothing,
        Arithmetic,
        CanBus,
        CanBusOffline,
        CanInterpolator,
        CanOpenCommunication,
        CarrierMalfunction,
        Checksum,
        CommandNotExecutable,
        CommunicationErrorCI,
        CommunicationSincosRs485,
        CommutationPointInvalid,
        CommutationSearchPositionInvalid,
        CourseProgramInvalidBranch,
        CourseProgramUnknownCommand,
        Current,
        CurrentMeasuring,
        DeviceNet,
        DeviceNetCommunication,
        DeviceNetInitialization,
        DeviceNetPiggy,
        DigitalPowerDown,
        EarthConnection,
        EncoderSupply,
        EnforceHomingRun,
        FieldbusError,
        FieldbusHardwareError,
        FieldbusInterpolationTime,
        FieldbusNetManagement,
        FieldbusSendReceiveError,
        FieldbusWarning,
        Following,
        GeneralCanError,
        Hardware,
        HardwareErrorMotor,
        Homing,
        I2tController100,
        I2tMotor100,
        IdentificationFailed,
        IllegalInterrupt,
        IllegalRecordNumber,
        Initialization,
        InternalSupply12V,
        InternalSupply24V,
        InternalSupply5V,
        InvalidPreSelection,
        InvalidStrokeOnForceMode,
        LastDataNotSaved,
        LastPositionNotSaved,
        LimitSwitchBoth,
        LimitSwitchNegative,
        LimitSwitchPositive,
        LoadingTimeLink,
        MeasuringSystemLowVoltage,
        MeasuringSystemNoResponse,
        MeasuringSystemTimeoutCAN,
        MemoryCardFull,
        MemoryCardInit,
        MemoryCardMissing,
        MemoryCardParameterSet,
        Motor,
        MotorCircuitLowHighVoltage,
        MotorIdentification,
        MotorStop,
        NoOperatingSystem,
        NotConfiguredRecordNumber,
        Operation,
        OverCurrentIntermediateCircuit,
        OverVoltageIntermediateCircuit,
        Overheating,
        OverheatingController,
        OverheatingMotor,
        PhaseShortCircuit,
        PlausibilityDIN4,
        PolarWheelAngleMonitoring,
        PositionOutOfRange,
        PositionPlausibility,
        PositionPreComputation,
        PositionSet,
        Positioning,
        PositioningFollowSwitch,
        PositioningTimeout,
        PowerDown,
        PowerSupplyOnControllerEnable,
        ProfibusCommunication,
        ProfibusInit,
        ProfibusPiggy,
        ProgramExecution,
        Rs232Communication,
        SSIOCommunicationMasterSlave,
        SSIOCommunicationPartner,
        SWLimitsOutOfWorkingStroke,
        SensorCableBroken,
        SoftwarelimitNegative,
        SoftwarelimitPositive,
        StackOverflow,
        TargetActualConfigUnequal,
        TargetPositionBehindSoftwarelimitNegative,
        TargetPositionBehindSoftwarelimitPositive,
        TemperatureMotor,
        TemperatureOutputStage,
        TemperaturePowerStage,
        TimeoutNodeGuarding,
        TimeoutQuickStop,
        TrackSignalSincos,
        UnderVoltageIntermediateCircuit,
        UnexpectedState,
        Unknown,
        UnknownError,
        ValveLowVoltage,
        ValveNoResponse,
        ValveOverheating,
        ValveTimeoutCAN
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>The interface (port) reported an error.</summary>
    public class InterfaceErrorEventArgs : EventArgs
    {
        public InterfaceErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>The formatted history of communication calls.</summary>
    public class HistoryLogList : System.Collections.Generic.List<string>
    {
    }

}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Password
{
    /// <summary>The password algorithm of a device (its implementers: the plug-ins' password algorithms).</summary>
    public interface IPassword
    {
        bool IsPasswordProtected();

        bool VerifyPassword(string passwordToCheck);

        bool ApplyNewPassword(string newPassword);

        bool ChangePassword(string oldPassword, string newPassword);
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    /// <summary>The Ethernet interface settings of the communication settings dialog.</summary>
    public class EthernetInterfaceSettingsControl : UserControl
    {
        /// <summary>The user asked to scan the network for devices.</summary>
        public class ScanEthernetEventArgs : EventArgs
        {
            public string SelectedAddress { get; set; }
        }
    }
}
