using System;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
    /// <summary>
    /// Values combine as bit flags, for example Local | InstalledOnDevice is 17; test with HasFlag
    /// or a bit mask, not equality.
    /// </summary>
    [Flags]
    public enum AppFileStatus
    {
        Local = 1 << 0,
        Remote = 1 << 1,
        /// <summary>
        /// Local plus Remote, value 3; a file present in both places matches both single flags.
        /// </summary>
        LocalAndRemote = Local | Remote,
        Incompatible = 1 << 2,
        CompatibilityCheckPending = 1 << 3,
        InstalledOnDevice = 1 << 4,
        FileIsCorrupted = 1 << 5,
        // The mask of the bits that mark a running operation, which the status icon converter
        // clears; no value of this enum marks one, so the mask is empty.
        AnyOperationRunningMask = 0
    }
}
