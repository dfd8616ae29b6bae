using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Windows;
namespace Zallevia.SuiteUI.Contract.ToolView
{
    // This is the adapter class used by the host application side to work with the original interface.
    // It uses the communication as defined in the contract to call the remote object of the AddIn.
    // The methods of the interface are delegated through the contract, the events are attached and passed through the contract.
    public class ContextCollectionChangedIToolViewService2EventGeneratedAdapter 
    {
        private readonly ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        
        /// <summary>
        /// With a null wrapped object no handle is taken, and Handler would then throw.
        /// </summary>
        public ContextCollectionChangedIToolViewService2EventGeneratedAdapter(ContextCollectionChangedIToolViewService2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
    
		/// <summary>
		/// The EventArgs are forwarded unchanged to the event remote object.
		/// </summary>
		public void Handler(object sender, System.EventArgs args)
		{
		    _wrappedObject.Invoke(args);
		}
    }
}
