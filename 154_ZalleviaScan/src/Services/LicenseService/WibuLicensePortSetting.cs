// The port of the devices' Wibu licence web service as a setting, in the style of the other settings of the scan
// (FTP.Port, FGMC.Port). The licence service builds its URLs from the device address; with the default 0 (the
// scheme's own port, 443/80) the address is passed on unchanged.
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services.LicenseService
{
    public static class WibuLicensePortSetting
    {
        // The key is chosen because no file names it.
        public const string Key = "WibuLicense.Port";

        public const int DefaultPort = 0;

        /// <summary>
        /// The host part of the licence service URLs: the device address, followed by ":port" when the setting names a port.
        /// </summary>
        public static string Host(string address)
        {
            if (!Settings.Contains(Key))
                Settings.Add(new Setting(Key, typeof(int)) { DefaultValue = DefaultPort });
            int port = Settings.Get(Key).GetIntValue();
            return port == DefaultPort || string.IsNullOrEmpty(address) ? address : address + ":" + port;
        }
    }
}
