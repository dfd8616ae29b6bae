namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Apps.AdditionalAppInfo maps these names); the
    /// checkout does not hold it. The public copy starts at None = 1 after its own Unknown = 0, so
    /// these start at 0.
    /// </summary>
    public enum AdditionalAppInfoType
    {
        None = 0,
        InfoText = 1,
        ExternalLink = 2,
        LocalLink = 3,
        PortLink = 4,
    }
}
