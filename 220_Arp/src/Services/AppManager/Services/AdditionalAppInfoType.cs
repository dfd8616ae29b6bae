namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Apps.AdditionalAppInfo maps these names. The public copy starts at
    /// None = 1 after its own Unknown = 0, so these start at 0.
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
