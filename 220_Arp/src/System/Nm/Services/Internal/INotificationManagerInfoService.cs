using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Contains different methods for requesting information about the notification mangers state.
    /// </summary>
    [RscService("Arp")]
    public interface INotificationManagerInfoService
    {
        /// <summary>
        /// Obtains the name of the notification specified by its id.
        /// </summary>
        /// <param name="notificationNameId">The id specifying the notification.</param>
        /// <returns>Name of the notification specified by its id.</returns>
        [RscMethod(1)]
        [return: MaxStringSize(512)]
        string GetNotificationName(uint notificationNameId);

        /// <summary>
        /// Obtains the id of the notification according to its name.
        /// </summary>
        /// <param name="notificationName">Identifying name of the notification.</param>
        /// <returns>Id of the notification specified by its name.</returns>
        [RscMethod(2)]
        uint GetNotificationNameId([MaxStringSize(512)] string notificationName);

        /// <summary>
        /// Obtains a list of all notifications registered with the notification manager using their ids.
        /// </summary>
        /// <param name="status">Which notification to include by its status.</param>
        [RscMethod(3)]
        uint[] GetNotificationNameIdsByStatus(NotificationRegistrationStatus status);

        /// <summary>
        /// Obtains a list of all known notifications registered with the notification manager using their ids.
        /// </summary>
        [RscMethod(4)]
        uint[] GetAllKnownNotificationNameIds();

        /// <summary>
        /// Gets a list of all registrations that were done with a given notification id.
        /// </summary>
        /// <param name="notificationNameId">Notification id that has been obtained beforehand with getNotificationNameId().</param>
        /// <returns>All registrations.</returns>
        [RscMethod(5)]
        NotificationRegistrationInfo GetNotificationRegistration(uint notificationNameId);

        /// <summary>
        /// Gets a payload type id by its name.
        /// </summary>
        /// <param name="payloadTypeName">Name of a payload type.</param>
        /// <returns>Id of a payload type.</returns>
        [RscMethod(6)]
        ushort GetPayloadTypeId([MaxStringSize(512)] string payloadTypeName);

        /// <summary>
        /// Gets a payload type name by its id.
        /// </summary>
        /// <param name="payloadTypeId">Id of a payload type</param>
        /// <returns>Name of a payload type.</returns>
        [RscMethod(7)]
        [return: MaxStringSize(512)]
        string GetPayloadTypeName(ushort payloadTypeId);

        /// <summary>
        /// Gets the number of successfully dispatched notifications by the Notification Manager.
        /// Failed notifications do not get represented at all.
        /// </summary>
        [RscMethod(8)]
        ulong GetNumberOfSubmittedNotifications();
    }
}
