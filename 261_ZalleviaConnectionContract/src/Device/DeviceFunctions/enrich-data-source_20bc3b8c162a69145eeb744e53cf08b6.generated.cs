/*
 * Defines the adapter for the IEnrichDataSource CanExecuteChanged event. It holds an event remote
 * object along with a ContractHandle that keeps a lifetime token on it. It also exposes a Handler
 * with the EventHandler signature, which passes each event's arguments to that object's Invoke.
 */
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    public class CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter(CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject wrappedObject,Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // A null wrapped object leaves the handle unset, and Handler would then throw
            // NullReferenceException.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// Only the arguments are passed on; the sender is dropped, and the receiving side chooses
        /// its own.
        /// </summary>
        public void Handler(object sender, System.EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }
}
