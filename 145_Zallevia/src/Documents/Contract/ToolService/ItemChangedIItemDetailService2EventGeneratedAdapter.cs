/*
 * Attaches to the service's ItemChanged on behalf of one IItemDetailService2 subscriber and passes
 * each raised event to that subscriber's Invoke. The ContractHandle keeps a lifetime token on the
 * subscriber while this listener exists.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class ItemChangedIItemDetailService2EventGeneratedAdapter
    {
        private readonly ItemChangedIItemDetailService2EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public ItemChangedIItemDetailService2EventGeneratedAdapter(ItemChangedIItemDetailService2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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
            // The service's sender is dropped here; only the event arguments go on.
            _wrappedObject.Invoke(args); 
        }
    }
}
