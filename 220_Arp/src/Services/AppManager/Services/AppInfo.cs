namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// One installed app as the controller lists it; Zallevia.PLCnext.Rsc.Apps.AppInfo copies
    /// these fields.
    /// </summary>
    public struct AppInfo
    {
        public string AppName;
        public string AppIdentifier;
        public string Version;
        public string MinFirmwareVersion;
        public string Manufacturer;
        public string Target;
        public AppLicenseType LicenseType;
        public string LinkToAppPage;
        public AdditionalAppInfo[] AdditionalInfo;
    }
}
