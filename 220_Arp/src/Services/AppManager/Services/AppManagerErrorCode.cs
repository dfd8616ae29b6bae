namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection tests for the first three names. The other names and the
    /// numbers are chosen because no file names them.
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
