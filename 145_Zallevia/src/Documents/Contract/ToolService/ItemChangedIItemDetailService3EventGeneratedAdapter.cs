/*
 * Attaches to the service's ItemChanged for one IItemDetailService3 subscriber and relays each
 * raised event to that subscriber's Invoke. Its ContractHandle holds a lifetime token on the
 * subscriber for as long as this listener lives.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class ItemChangedIItemDetailService3EventGeneratedAdapter
    {
        private readonly ItemChangedIItemDetailService3EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public ItemChangedIItemDetailService3EventGeneratedAdapter(ItemChangedIItemDetailService3EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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
            // Only the arguments are forwarded; the subscriber supplies its own sender.
            _wrappedObject.Invoke(args); 
        }
    }
}
