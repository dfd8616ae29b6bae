using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Registered under an empty service name, unlike the other services, which use "Arp".
    /// </summary>
    [RscService("")]
    public interface INotificationDispatcherService
    {
        /// <summary>
		/// Dispatches a notification to all deviceclient implementations subscribed to the given notificationName Ids.
		/// </summary>
		/// <param name="notification">Notification that is to be dispatched.</param>
		/// <param name="notificationNameIds">The name id of the notification that will be dispatched.</param>
		[RscMethod(1)]
        void Dispatch(Notification notification, uint[] notificationNameIds);
	}
}
