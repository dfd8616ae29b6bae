/*
 * Forwards every IEngineeringDataDeviceToolService member to the wrapped service through the
 * SafeInvoke and SafeInvokeAsync helpers of the LoggingWrapper base. Each method captures its
 * arguments unchanged in a lambda and returns the task that the helper produces for the inner
 * call. No state is kept here beyond what the base holds.
 */
using System;
using System.Threading.Tasks;
using Zallevia.EngineeringData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// A wrapper class for the <see cref="IEngineeringDataDeviceToolService"/> interface.
    /// </summary>
    public class EngineeringDataDeviceToolServiceWrapper : LoggingWrapper<IEngineeringDataDeviceToolService>, IEngineeringDataDeviceToolService
    {
        /// <summary>
        /// Initializes a new instance of the EngineeringDataDeviceToolServiceWrapper class.
        /// </summary>
        /// <param name="service">The service to encapsulate.</param>
        /// <param name="context">The wrapper execution context.</param>
        public EngineeringDataDeviceToolServiceWrapper(IEngineeringDataDeviceToolService service, WrapperContext context)
        : base(service, context) { }

        public void Dispose()
        {
            // Disposal goes through the same helper as the other calls instead of being called
            // directly on the wrapped service.
            this.SafeInvoke(service => service.Dispose());
        }

        public Task<EngineeringComponent[]> GetComponentsAsync()
        {
            // Results and failures of the inner call reach the caller in whatever form
            // SafeInvokeAsync gives them.
            return SafeInvokeAsync(service => service.GetComponentsAsync());
        }

        public Task UpdateComponentsAsync(EngineeringComponent[] components)
        {
            return SafeInvokeAsync(service => service.UpdateComponentsAsync(components));
        }

        public Task ReplaceComponentsAsync(EngineeringComponent[] components)
        {
            return SafeInvokeAsync(service => service.ReplaceComponentsAsync(components));
        }

        public Task DeleteComponentsAsync(Guid[] componentIds)
        {
            return SafeInvokeAsync(service => service.DeleteComponentsAsync(componentIds));
        }

        public Task<IEngineeringComponentSubscription> SubscribeComponentAsync(Guid componentId)
        {
            return SafeInvokeAsync(service => service.SubscribeComponentAsync(componentId));
        }

        public Task<IEngineeringAttributeSubscription> SubscribeAttributeAsync(Guid attributeId)
        {
            return this.SafeInvokeAsync(service => service.SubscribeAttributeAsync(attributeId));
        }

        public Task UnsubscribeAsync(Guid subscriptionId)
        {
            return SafeInvokeAsync(service => service.UnsubscribeAsync(subscriptionId));
        }

        /// <inheritdoc />
        public event EventHandler<EngineeringDataChangedEventArgs> EngineeringDataChanged
        {
            // Handlers are attached to the wrapped service's own event, so that event calls the
            // caller's delegate directly; to detach, removal must pass the same delegate instance.
            add => SafeInvoke(service => service.EngineeringDataChanged += value);
            remove => SafeInvoke(service => service.EngineeringDataChanged -= value);
        }
    }
}
