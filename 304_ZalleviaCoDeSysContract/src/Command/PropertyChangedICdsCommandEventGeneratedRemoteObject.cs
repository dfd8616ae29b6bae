using System.CodeDom.Compiler;
using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Command
{
    [GeneratedCode("AddInSideAdapterGenerator", "1.0.0.0")]
    public class PropertyChangedICdsCommandEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private ICdsCommandGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private PropertyChangedEventHandler _eventHandler;

        public PropertyChangedICdsCommandEventGeneratedRemoteObject(ICdsCommandGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(PropertyChangedEventArgs args) 
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease == null) return;
                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
}
