using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Contains methods for querying and setting the state of the event subscriber.
    /// </summary>
    [RscService("Arp")]
    public interface ISubscriptionStateService
    {
        /// <summary>
        /// Checks if the event subscriber is known to be relaxed and the notification manager does not have to use this event subscriber.
        /// </summary>
        /// <returns>Whether the the event subscriber is relaxed.</returns>
        [RscMethod(1)]
        bool IsChecked();

        /// <summary>
        /// Set the event subscriber from relaxed to checked.
        /// </summary>
        [RscMethod(2)]
        void SetStateChecked();

        /// <summary>
        /// Set the event subscriber from checked to relaxed.
        /// </summary>
        [RscMethod(3)]
        void SetStateRelaxed();
    }
}
