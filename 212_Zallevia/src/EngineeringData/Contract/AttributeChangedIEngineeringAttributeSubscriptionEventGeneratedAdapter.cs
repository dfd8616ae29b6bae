/*
 * Relays a provider-side event to a consumer's handler. Handler is attached to the source object's
 * AttributeChanged event, and each raised EventArgs is passed to the wrapped event remote object,
 * whose Invoke runs the subscribed delegate.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.EngineeringData.Contract
{
    /*START OF GENERATED CLASS */
    public class AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter
    {
        readonly AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Created only for a non-null wrapped object, and holds that contract while this adapter
        /// stays attached.
        /// </summary>
        ContractHandle _handle;

        public AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedAdapter(AttributeChangedIEngineeringAttributeSubscriptionEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// The original sender is not passed on; the event remote object uses its own adapter as
        /// sender.
        /// </summary>
        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    /*END OF GENERATED CLASS */
}
