using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
    public class PropertyChangedICdsEditorEventGeneratedAdapter
    {
        private readonly PropertyChangedICdsEditorEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.AddIn.Pipeline.ContractHandle _handle;
    
        public PropertyChangedICdsEditorEventGeneratedAdapter(PropertyChangedICdsEditorEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if(wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
        
        public void Handler(Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }
    
}
