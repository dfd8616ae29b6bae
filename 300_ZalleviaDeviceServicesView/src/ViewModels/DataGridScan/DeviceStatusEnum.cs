namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    /// <summary>
    /// Alarm state of a device; Error, Warning and Information describe the most severe alarm type
    /// present.
    /// </summary>
    public enum DeviceStatusEnum
    {
        // Does the underlying Zallevia Device have no Alarms at all...
        FreeOfAll,
        // Does the underlying Zallevia Device have at least one Alarms of information type...
        Information,
        // Does the underlying Zallevia Device have at least one Alarms of warning type...
        Warning,
        // Does the underlying Zallevia Device have at least one Alarms of error type...
        Error,
        // Does the underlying Zallevia Device not provide such information via alarms, so it's unknown whether it's free of alarms or not...
        NoStateInfo,
        // Does the underlying Zallevia.Device not support alarms as in state queries
        NotSupported
    }
}
