/*
 * Four string constants name device operations, so callers can share one spelling of each.
 */
namespace Zallevia.ToolSuite.DeviceServices
{
    public static class DeviceFunctionNames
    {
        /// <summary>
        /// Const values are copied into referencing code at compile time, so changing one requires
        /// rebuilding those callers.
        /// </summary>
        public const string IdentifyDevice = "Identify Device";
        public const string NetworkSettings = "Network Settings";
        public const string UpdateFirmware = "Update Firmware";
        public const string RebootDevice = "Reboot Device";
    }
}
