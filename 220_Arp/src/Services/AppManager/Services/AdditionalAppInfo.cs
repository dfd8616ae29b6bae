namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Apps.AdditionalAppInfo copies these fields.
    /// </summary>
    public struct AdditionalAppInfo
    {
        public string Key;
        public string Value;
        public string Url;
        public AdditionalAppInfoType Type;
    }
}
