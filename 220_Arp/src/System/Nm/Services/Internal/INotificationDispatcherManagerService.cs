using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace

namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Dispatcher ids are ushort, so at most 65536 distinct ids can exist at one time.
    /// </summary>
    [RscService("Arp")]
    public interface INotificationDispatcherManagerService
    {
        /// <summary>
        /// Registers a notification dispatcher with the specified name at the notification manager.
        /// The name must be unique.
        /// </summary>
        /// <param name="dispatcherName">Name of the notification dispatcher.</param>
        /// <returns>Returns a unique id which represents a notification dispatcher within the notification manager.</returns>
        [RscMethod(1)]
        ushort RegisterDispatcher([MaxStringSize(512)] string dispatcherName);

        /// <summary>
        /// Unregisters a notification dispatcher specified by its dispatcher id.
        /// </summary>
        /// <param name="dispatcherId">Id of the dispatcher that shall be removed.</param>
        [RscMethod(2)]
        void UnregisterDispatcher(ushort dispatcherId);

        /// <summary>
        /// Registers a specific notification to be dispatched by the specified dispatcher.
        /// </summary>
        /// <param name="notificationNameId">The unique id of the notification to be dispatched.</param>
        /// <param name="dispatcherId">The id of the dispatcher that handles the dispatching.</param>
        [RscMethod(3)]
        void RegisterNotificationDispatch(uint notificationNameId, ushort dispatcherId);

        /// <summary>
        /// Removes a specific notification to be dispatched by the specified dispatcher.
        /// </summary>
        /// <param name="notificationNameId">The unique id of the notification that where dispatched.</param>
        /// <param name="dispatcherId">The id of the dispatcher that handles the current mapping.</param>
        [RscMethod(4)]
        void UnregisterNotificationDispatch(uint notificationNameId, ushort dispatcherId);

        /// <summary>
        /// Checks whether a specific notification is dispatched by the specified dispatcher.
        /// </summary>
        /// <param name="notificationNameId">The unique id of the notification.</param>
        /// <param name="dispatcherId">The id of the dispatcher that handles the current mapping.</param>
        /// <returns>Whether a specific notification is dispatched by the specified dispatcher.</returns>
        [RscMethod(5)]
        bool ContainsNotificationDispatch(uint notificationNameId, ushort dispatcherId);
    }
}
