/*
 * Describes one attached device as scan information, taking its name and type from the device type
 * and its firmware text and software and hardware revision strings from a version record that it
 * keeps for later readers. GetInternalDisplayString renders name, type and firmware for display,
 * and the copy constructor carries the version record over.
 */
using System;
using System.Text;
using System.Globalization;

using Zallevia.FirmwareInterfaces.CPX;

namespace Zallevia.Scan.FESF
{
    public class DeviceInformationVar : ScanInformationVar
    {
        private readonly IDeviceVersion versionInfo;

        /// <summary>
        /// Default Constructor for validator
        /// </summary>
        public DeviceInformationVar()
            : base(string.Format("{0}_{1}", "FESFInfo_", Guid.NewGuid().ToString("N")))
        { }

        /// <summary>
        /// Chains to the parameterless constructor, whose generated name is "FESFInfo__" (two
        /// underscores) followed by 32 hex digits from the Guid.
        /// </summary>
        public DeviceInformationVar(IDeviceType deviceType, IDeviceVersion versionInfo)
            : this()
        {
            this.versionInfo = versionInfo;

            this.DeviceTypeAttached = deviceType;
           
            this.DeviceName = DeviceType = deviceType.HardwareTypeName;
            // SW 1.0.0, HW 2 and OS 02 give "SW:1.0.0; HW:2; OS:02".
            this.AppVersion = "SW:" + versionInfo.SWRevision + "; HW:" + versionInfo.HWRevision + "; OS:" + versionInfo.OSVersion;
            this.SWVersion = versionInfo.SWRevision.ToString(CultureInfo.InvariantCulture);
            this.HWVersion = versionInfo.HWRevision.ToString(CultureInfo.InvariantCulture);

        }

        public DeviceInformationVar(DeviceInformationVar source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
            this.versionInfo = source.VersionInfo;
        }

        public IDeviceVersion VersionInfo
        {
            get { return versionInfo; }
        }

        protected override string GetInternalDisplayString(bool console)
        {
            var sb = new StringBuilder();

            sb.Append("Devicename:\t" + this.DeviceName + "\r\n");
            sb.Append("Devicetype:\t" + this.DeviceType + "\r\n");
            // The console gets one tab after the label and other displays two; a blank line
            // follows the firmware line.
            sb.Append("Firmware:" + (console ? "\t" : "\t\t") + this.AppVersion + "\r\n\r\n");
            
            return sb.ToString();
        }

        public override string DisplayName()
        {
            return DeviceName;
        }
    }
}
