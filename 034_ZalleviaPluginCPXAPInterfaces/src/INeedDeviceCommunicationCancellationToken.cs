/*
 * Stores a delegate, so the token is fetched when it is needed rather than when it is injected.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using System;
    using System.Threading;

    public interface INeedDeviceCommunicationCancellationToken
    {
        Func<CancellationToken> GetCancellationToken { get; set; }
    }
}
