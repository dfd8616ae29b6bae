namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection tests for the first three names, the
    /// controller stand-in answers with the others); the checkout does not hold it. The numbers are
    /// this build's.
    /// </summary>
    public enum AppManagerErrorCode
    {
        None = 0,
        AlreadyInInstallationMode = 1,
        ForceDisableWhenNotInInstallationMode = 2,
        NotInInstallationMode = 3,
        InvalidAppPackage = 4,
        AppNotInstalled = 5,
    }
}
