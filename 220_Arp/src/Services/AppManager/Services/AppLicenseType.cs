namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Apps.AppInfo maps these names); the checkout
    /// does not hold it. The public copy adds Unknown = 0 before them, so these start at 0.
    /// </summary>
    public enum AppLicenseType
    {
        None = 0,
        Free = 1,
        Limited = 2,
        Full = 3,
    }
}
