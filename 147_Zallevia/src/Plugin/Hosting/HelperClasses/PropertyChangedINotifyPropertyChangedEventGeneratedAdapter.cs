using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /// <summary>
    /// Provision of new types in method parametes or return values.
    /// This is a new generated type defined by the GeneratedTypes POCO generation.
    /// IMPORTANT: Add a templated Of<T> implementation with the new type for your usage
    /// in an according adapter file (see ATPService for example).
    /// </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedAdapter
    {
        private readonly PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (_wrappedObject != null)
            {
                // The handle keeps the remote handler acquired while this adapter is alive, so
                // events can still be delivered.
                _handle = new ContractHandle(_wrappedObject);
            }
        }

        /// <summary>
        /// Only the args are forwarded; the sender is dropped at the boundary.
        /// </summary>
        public void Handler(object sender, PropertyChangedEventArgs args) 
            => _wrappedObject.Invoke(args);
    }
}
