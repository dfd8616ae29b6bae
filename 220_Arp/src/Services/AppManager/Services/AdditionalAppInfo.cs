namespace Arp.Services.AppManager.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Apps.AdditionalAppInfo copies these fields);
    /// the checkout does not hold it.
    /// </summary>
    public struct AdditionalAppInfo
    {
        public string Key;
        public string Value;
        public string Url;
        public AdditionalAppInfoType Type;
    }
}
