/*
 * Parameter groups, followed by alias names that reuse the values of earlier members. Because an
 * alias such as AnalogIO equals AnalogueIo, comparisons treat both names as the same value.
 * ToString or Enum.GetName may return either spelling for such a value, so code that prints or
 * matches group names should not rely on which one comes back.
 */
using System;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Enum values for Parameter group
    /// PositionTrigger --> Outputs/Position Trigger
    /// </summary>
    public enum ParameterGroupsEnum
    {
        /// <summary>
        /// Values are implicit from 0 upward, so inserting or reordering members shifts every later
        /// value and the aliases bound to them.
        /// </summary>
        AnalogueIo,
        Autotuning,
        AutotuningWizard,
        Axis,
        AxisString,
        ClosedLoop,
        Common,
        ControllerEncoder,
        ControllerFieldbus,
        ControllerFieldbusFhpp2,
        ControlModuleHmi,
        Custom,
        DeviceSettings,
        DiagnosisManagement,
        DigitalIo,
        DriveConfiguration,
        DirectMode,
        FeedForward,
        FirmwareMaintenance,
        Gearbox,
        GpioStateDebug,
        Homing,
        JogMode,
        Modulo,
        MonitoringFunctions,
        MostCommonTrace,
        Motor,
        MountingKit,
        NotchFilter,
        OpenLoop,
        ParameterSetMaintenance,
        PositionTrigger,
        RecordTable,
        Safety,
        SoftMotion,
        Summary,
        SyncronousProcessing,
        Trace,
        All,
        // Names the parameter group titles of the logic (066) use for the same groups
        AnalogIO = AnalogueIo,
        AutoTuning = Autotuning,
        AutoTuningWizard = AutotuningWizard,
        EncoderIF = ControllerEncoder,
        Fieldbus = ControllerFieldbus,
        HMI = ControlModuleHmi,
        DevicesSettings = DeviceSettings,
        DigitalIO = DigitalIo,
        Firmware = FirmwareMaintenance,
        GPIOState = GpioStateDebug,
        Jog = JogMode,
        Monitoring = MonitoringFunctions,
        Overview = Summary,
        /// <summary>
        /// Resolves to 38, the value of All when counted from AnalogueIo at 0.
        /// </summary>
        ParameterList = All,
    }
}
