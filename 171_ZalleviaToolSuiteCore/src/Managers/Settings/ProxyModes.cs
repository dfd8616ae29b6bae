namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    /// <summary>
    /// The proxy modes as the settings keep them (the number of the options view's
    /// ProxyMode: Auto, None, System, UserDefined).
    /// </summary>
    public static class ProxyModes
    {
        public const uint Auto = 0;
        public const uint NoProxy = 1;
        public const uint System = 2;
        public const uint UserDefined = 3;
    }
}
