using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Online login and logout events. The Before events come first and can be cancelled to stop
    /// the action. The After events report completion for the object Guid. Application and device
    /// events are raised separately.
    /// </summary>
    public interface ICdsOnlineEvents
    {
        /// <summary>
        /// Gets the before application login event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeApplicationLogin { get; }

        /// <summary>
        /// Gets the before application logout event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeApplicationLogout { get; }

        /// <summary>
        /// Gets the before device login event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeDeviceLogin { get; }

        /// <summary>
        /// Gets the before device logout event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineCancelEventArgs> BeforeDeviceLogout { get; }

        /// <summary>
        /// Gets the after application login event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterApplicationLogin { get; }

        /// <summary>
        /// Gets the after application logout event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterApplicationLogout { get; }

        /// <summary>
        /// Gets the after device login event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterDeviceLogin { get; }

        /// <summary>
        /// Gets the after device logout event.
        /// </summary>
        IEventSource<ICdsOnlineManager, ICdsOnlineEventArgs> AfterDeviceLogout { get; }
    }
}
