using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Windows;
using System.ComponentModel;
namespace Zallevia.SuiteUI.Contract.ToolView
{
    // This is the adapter class used by the host application side to work with the original interface.
    // It uses the communication as defined in the contract to call the remote object of the AddIn.
    // The methods of the interface are delegated through the contract, the events are attached and passed through the contract.
    public class PropertyChangedIStatusBarEventGeneratedAdapter 
    {
        private readonly PropertyChangedIStatusBarEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        
        /// <summary>
        /// A null wrapped object is allowed and then no handle is taken. Handler would still fail
        /// on it, so only non-null objects should be used with Handler.
        /// </summary>
        public PropertyChangedIStatusBarEventGeneratedAdapter(PropertyChangedIStatusBarEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

            if(wrappedObject != null)
            {
                // The contract handle acquires a lifetime token, which keeps the remote object
                // alive for as long as this adapter exists.
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
    
		public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
		    // The arguments are wrapped in a serializable type so they can cross the AppDomain
		    // boundary.
		    _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
		}
    }
}
