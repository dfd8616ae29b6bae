/*
 * Relays PropertyChanged notifications to a
 * PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject. Handler has the
 * PropertyChangedEventHandler signature, so it can be subscribed to an event directly, and it
 * forwards each event through the wrapped object's Invoke.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Documents.Contract.ToolService
{
    public class PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter
    {
        private readonly PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedIToggleButtonContentEntryEventGeneratedAdapter(PropertyChangedIToggleButtonContentEntryEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;

            // A null wrapped object gets no handle, which leaves _handle null.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
		#region Implementation of the System.ComponentModel.PropertyChangedEventHandler delegate

        public void Handler(object sender, PropertyChangedEventArgs args)
        {
            // The sender is dropped and only the property name is sent, copied into
            // SerializeablePropertyChangedEventArgs. A null wrapped object makes this line throw a
            // NullReferenceException.
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }

		#endregion
		
	}
}
