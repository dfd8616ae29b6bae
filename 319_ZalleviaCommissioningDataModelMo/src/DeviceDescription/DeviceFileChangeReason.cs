/*
 * Reasons for a device file change; LoadFromDisk is the default value.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DeviceDescription
{
    public enum DeviceFileChangeReason
    {
        LoadFromDisk,
        DefiningParameterChanged,
        LoadFromCopy
    }
}
