using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Windows;
namespace Zallevia.SuiteUI.Contract.ToolView
{
    // This is the adapter class used by the host application side to work with the original interface.
    // It uses the communication as defined in the contract to call the remote object of the AddIn.
    // The methods of the interface are delegated through the contract, the events are attached and passed through the contract.
    public class ContextCollectionChangedIToolViewServiceEventGeneratedAdapter 
    {
        private readonly ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        
        /// <summary>
        /// With no wrapped object no handle is taken, and Handler would throw if it were called.
        /// </summary>
        public ContextCollectionChangedIToolViewServiceEventGeneratedAdapter(ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                // The handle keeps the event remote object alive across the boundary for as long
                // as this adapter is referenced.
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
    
		public void Handler(object sender, System.EventArgs args)
		{
		    // The EventArgs are passed on as they are, so they must be able to cross the remoting
		    // boundary.
		    _wrappedObject.Invoke(args);
		}
    }
}
