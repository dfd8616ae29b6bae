namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Apps.AppInfo maps these names. The public copy adds Unknown = 0 before
    /// them, so these start at 0.
    /// </summary>
    public enum AppLicenseType
    {
        None = 0,
        Free = 1,
        Limited = 2,
        Full = 3,
    }
}
