/*
 * Forwards PropertyChanged notifications of the first device connection service from the service
 * side to the subscriber side. The remote object subscribes Handler to the base service; Handler
 * rebuilds each change as serializable args holding only the property name and passes it to the
 * subscriber's event remote object, on which this class holds a ContractHandle.
 */
#pragma warning disable 1591
namespace Zallevia.Connection.Contract.DeviceConnection {
    
    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.Threading.Tasks;
    using global::Zallevia.Plugin.Contract;
    using global::Zallevia.Plugin.Contract.Services;
    using global::System.AddIn.Pipeline;
    using global::Zallevia.Plugin.Annotations;

    
    public class PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter
    {
        private readonly PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
        public PropertyChangedIDeviceConnectionServiceEventGeneratedAdapter(PropertyChangedIDeviceConnectionServiceEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
#pragma warning disable 0067
        public void Handler (object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The sender is not passed on; the receiving side raises the event with its own
            // adapter as sender.
            _wrappedObject.Invoke(new global::Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
}
