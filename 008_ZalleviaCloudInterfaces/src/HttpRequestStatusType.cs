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
        // The values of these members are chosen because no file names them.
        NoInternetConnection,
        Processing,
    }
}
