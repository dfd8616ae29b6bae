/*
 * Holds the fixed display texts for four device operations as constants, so every caller uses the
 * same spelling.
 */
namespace Zallevia.ToolSuite.DeviceServices
{
    using System;

    public class DeviceFunctionNames
    {
        public const String IdentifyDevice = "Identify Device";
        public const String NetworkSettings = "Network Settings";
        public const String UpdateFirmware = "Update Firmware";
        public const String RebootDevice = "Reboot Device";
    }
}
