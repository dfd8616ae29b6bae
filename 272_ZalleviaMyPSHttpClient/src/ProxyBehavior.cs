namespace Zallevia.MyPS.HttpClient
{
    /// <summary>
    /// Values of <see cref="IHttpRequestConfig.ProxyBehavior"/>, as the callers number them
    /// (0 autodetection, 1 none, 2 system proxy, 3 proxy with credentials).
    /// </summary>
    internal static class ProxyBehavior
    {
        public const uint Autodetect = 0;

        public const uint None = 1;

        public const uint System = 2;

        public const uint Custom = 3;
    }
}
