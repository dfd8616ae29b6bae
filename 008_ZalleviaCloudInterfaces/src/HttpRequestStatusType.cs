namespace Zallevia.Cloud.Interfaces
{
    /// <summary>
    /// Unknown is -1, which puts Complete at zero.
    /// </summary>
    public enum HttpRequestStatusType
    {
        Unknown = -1,
        Complete,
        Error,
        Timeout,
        Abort,
        HostNotReachable,
        // Written for this build: values the suite core (171) uses.
        NoInternetConnection,
        Processing,
    }
}
