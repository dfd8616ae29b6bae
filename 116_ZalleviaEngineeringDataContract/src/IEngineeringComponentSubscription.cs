using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Notifications of changes to an engineering component.
    /// </summary>
    public interface IEngineeringComponentSubscription : IDisposable
    {
        /// <summary>
        /// Gets the component identifier this subscription is bound to.
        /// </summary>
        Guid ComponentId { get; }

        /// <summary>
        /// Triggered when the corresponding component was modified.
        /// </summary>
        event EventHandler<EngineeringComponentChangedEventArgs> ComponentChanged;
    }
}
