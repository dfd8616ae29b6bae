/*
 * Drive trace signal errors; None is first and so the default.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration
{
    public enum DrivesTraceSignalConfigurationError
    {
        None,
        ConfiguredSignalNotFound,
        ToManySafetySignalsConfigured,
    }
}
