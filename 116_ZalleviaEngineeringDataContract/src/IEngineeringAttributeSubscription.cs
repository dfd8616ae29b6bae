using System;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Notifications of changes to an attribute of an engineering component.
    /// </summary>
    public interface IEngineeringAttributeSubscription : IDisposable
    {
        /// <summary>
        /// Gets the attribute identifier this subscription is bound to.
        /// </summary>
        Guid AttributeId { get; }

        /// <summary>
        /// Triggered when the value of the corresponding attribute was changed.
        /// </summary>
        event EventHandler AttributeChanged;
    }
}
