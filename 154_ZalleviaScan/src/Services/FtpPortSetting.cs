// The ports of the devices' FTP servers and Telnet shells as settings, in the style of the other settings of the scan
// (KillCoDeSys, FGMC.Port). The FTP clients take a host given as "host:port"; with the default port 21 the device
// address is passed on unchanged.
using Zallevia.Sys.Persistance;

namespace Zallevia.Scan.Services
{
    public static class FtpPortSetting
    {
        // The key is chosen because no file names it.
        public const string Key = "FTP.Port";

        public const int DefaultPort = 21;

        /// <summary>
        /// The FTP host of a device: its address, followed by ":port" when the setting names another port than 21.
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

namespace Zallevia.Scan.Services
{
    /// <summary>
    /// The port of the devices' Telnet shells as a setting ("Telnet.Port", default 23); the Telnet client takes "host:port".
    /// </summary>
    public static class TelnetPortSetting
    {
        // The key is chosen because no file names it.
        public const string Key = "Telnet.Port";

        public const int DefaultPort = 23;

        public static string Host(string address)
        {
            if (!Settings.Contains(Key))
                Settings.Add(new Setting(Key, typeof(int)) { DefaultValue = DefaultPort });
            int port = Settings.Get(Key).GetIntValue();
            return port == DefaultPort || string.IsNullOrEmpty(address) ? address : address + ":" + port;
        }
    }
}
