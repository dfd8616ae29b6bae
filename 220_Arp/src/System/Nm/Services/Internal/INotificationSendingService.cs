using System;
using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Contains methods sending notifications.
    /// </summary>
    [RscService("Arp")]
    public interface INotificationSendingService
    {
        /// <summary>
        /// Registers a notication with the notification manger. The names have to be unique.
        /// </summary>
        /// <param name="notificationName">Name of the notification that shall be submitted.</param>
        /// <param name="senderName">Name of application that will submit the notificaton.</param>
        /// <param name="severity">Severity of the notification</param>
        /// <param name="payloadTypeId">Defines the payload type of this notification. If 0 is passed, the payloadTypeName have to be set.</param>
        /// <returns>Return a unique id which represents a notification within the notification manager.</returns>
        [RscMethod(1)]
        uint RegisterNotification([MaxStringSize(512)] string notificationName, [MaxStringSize(512)] string senderName, Severity severity, ushort payloadTypeId);

        /// <summary>
        /// Unregisters a notification from the notification manger.
        /// </summary>
        /// <param name="notificationNameId">id of notifcation that shall be removed.</param>
        [RscMethod(2)]
        void UnregisterNotification(uint notificationNameId);

        /// <summary>
		/// Submits a notification to the notification manager.
		/// If an error occurs the sender is not informed by an exception. A notification event is emitted instead.
		/// THIS METHOD is NON THREADSAVE!
		/// </summary>
		/// <param name="notificationNameId">NotificationNameId of the notification that is sent.</param>
		/// <param name="timestamp">The time when the notification occured.</param>
		/// <param name="payload">The payload of the notification to be submitted. Must represent the payload type that was specified at registration of the notification.</param>
		[RscMethod(3)]
        ulong SendNotification(uint notificationNameId, DateTime timestamp, [MaxStringSize(512)] object[] payload);
	}
}
