/*
 * Mutable struct of device details for a parameter comparison; as a value type, each copy changes
 * independently, so set properties on the variable that is actually passed on.
 */
using System;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public struct ParameterComparisonDeviceData
    {
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public string IpAddress { get; set; }
        public string ProductKey { get; set; }
        public string FirmwareVersion { get; set; }
        public Version VersionInfo { get; set; }
        public bool IsIdentifyAllowed { get; set; }
        public Action<bool> SetIdentifyStateAction { get; set; }
    }
}
