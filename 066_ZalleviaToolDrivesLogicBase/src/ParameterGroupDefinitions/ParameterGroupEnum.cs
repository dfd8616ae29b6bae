// The drive logics' parameter group managers give each group definition one of these ids; the titles stand in the
// localisation as ParameterGroupEnumToTitle...Text.
namespace Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions
{
    /// <summary>The ids of the parameter groups of a drive tool.</summary>
    public enum ParameterGroupEnum : uint
    {
        Common,
        MiscSettings,
        FieldbusConfiguration,
        ExtendedProcessData,
        DigitalIO,
        AnalogueIO,
        EncoderInterface,
        AxisString,
        MotorSettings,
        Gearbox,
        Axis,
        MotionProfile,
        MonitoringFunctions,
        ClosedLoop,
        PositionController,
        AutoTuning,
        FeedForwardControl,
        CamController,
        CamSwitch,
        TouchProbe,
        MasterSlave,
        JogMode,
        Trace,
    }
}
