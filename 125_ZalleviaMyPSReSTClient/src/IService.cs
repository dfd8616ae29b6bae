/*
 * Adds a settable base Uri to the shared service settings, plus per-host bool and HttpStatusCode
 * queries that take a string or Uri.
 */
namespace Zallevia.MyPS.ReSTClient
{
    using System;
    using System.Net;

    /// <summary>
    /// Services Interface.
    /// </summary>
    public interface IService : IServiceBase
    {
        Uri BaseUrl { get; set; }

        bool IsHostReachable(string address);

        bool IsHostReachable(Uri host);

        HttpStatusCode GetHostStatus(string host);

        HttpStatusCode GetHostStatus(Uri host);
    }
}
