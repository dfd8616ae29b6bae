/*
 * Attaches to the service's ItemChanged for one IItemDetailService4 subscriber and relays each
 * raised event to that subscriber's Invoke. Its ContractHandle keeps a lifetime token on the
 * subscriber while this listener exists.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class ItemChangedIItemDetailService4EventGeneratedAdapter
    {
        private readonly ItemChangedIItemDetailService4EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public ItemChangedIItemDetailService4EventGeneratedAdapter(ItemChangedIItemDetailService4EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {   
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, EventArgs args)
        {
            // Only the event arguments are forwarded; the sender given here is ignored.
            _wrappedObject.Invoke(args); 
        }
    }
}
