namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection tests for these names); the
    /// checkout does not hold it. The numbers are this build's.
    /// </summary>
    public enum AppManagerErrorCode
    {
        None = 0,
        AlreadyInInstallationMode = 1,
        ForceDisableWhenNotInInstallationMode = 2,
    }
}
