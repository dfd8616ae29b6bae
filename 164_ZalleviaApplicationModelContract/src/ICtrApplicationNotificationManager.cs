/*
 * Exposes two async event sources: element updates whose sender is the element, and
 * application-wide events whose sender is the application context.
 */
using Zallevia.Common.Contract;

namespace Zallevia.ApplicationModel.Contract
{
    public interface ICtrApplicationNotificationManager
    {
        IAsyncEventSource<ICtrApplicationElement, CtrApplicationElementEventArgs> CtrElementUpdatedAsync { get; }

        IAsyncEventSource<ICtrApplicationContext, CtrApplicationEventArgs> CtrApplicationEventsAsync { get; }

    }
}
