/*
 * Holds a scanned device's identity and version details and renders them as text or as a display
 * name. The constructor taking a device type and a version object fills the name, type and version
 * strings from them. The copy constructor lets the base copy the shared values and then carries
 * the version object across by reference. The display string lines values up with tabs.
 */
using Zallevia.Common;
using Zallevia.FirmwareInterfaces.CPX;
using System.Text;

namespace Zallevia.Scan.CIX
{

    public class DeviceInformationVar : ScanInformationVar
    {
        private readonly IDeviceVersion versionInfo;

        /// <summary>
        /// The name gets a doubled underscore from the format: "CIXInfo__" followed by 32 hex
        /// digits (GUID format "N" has no hyphens), so each instance gets its own name.
        /// </summary>
        public DeviceInformationVar() : base(string.Format("{0}_{1}", "CIXInfo_", System.Guid.NewGuid().ToString("N")))
        {

        }

        public DeviceInformationVar(IDeviceType deviceType, IDeviceVersion versionInfo) : this()
        {
            this.versionInfo = versionInfo;
            DeviceTypeAttached = deviceType;

            DeviceName = this.DeviceType = deviceType.HardwareTypeName;
            // The combined text has the shape "SW:<rev>; HW:<rev>; OS:<ver>". This string is what
            // the display string prints after "Firmware:".
            AppVersion = "SW:" + versionInfo.SWRevision + "; HW:" + versionInfo.HWRevision.ToString() + "; OS:" + versionInfo.OSVersion;
            // Invariant culture keeps these version strings the same on every machine, whatever
            // its regional settings.
            SWVersion = versionInfo.SWRevision.ToString(System.Globalization.CultureInfo.InvariantCulture);
            HWVersion = versionInfo.HWRevision.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public DeviceInformationVar(DeviceInformationVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
        {
            versionInfo = source.VersionInfo;
        }

        public IDeviceVersion VersionInfo
        {
            get
            {
                return versionInfo;
            }
        }

        protected override string GetInternalDisplayString(bool console)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Devicename:\t" + DeviceName + "\r\n");
            sb.Append("Devicetype:\t" + DeviceType + "\r\n");
            // Console output uses one tab after "Firmware:", and other output uses two, to keep
            // the value column aligned. The trailing blank line separates consecutive entries.
            sb.Append("Firmware:" + (console ? "\t" : "\t\t") + AppVersion + "\r\n\r\n");
            return sb.ToString();
        }

        public override string DisplayName()
        {
            return DeviceName;
        }


    }
}
