/*
 * Wraps an IGenericCoDeSysGeneratedRemoteObject so that code holding an IGenericCoDeSys can use it
 * across the add-in boundary. GetInstance<T> returns either a WPF element rebuilt from a native
 * handle contract or an adapter made by the service library. ActionReported is wrapped as an event
 * source adapter on each read. A ContractHandle taken in the constructor is disposed by Destroy or
 * by the finalizer.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class IGenericCoDeSysGeneratedAdapter : IGenericCoDeSys, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private global::Zallevia.CoDeSys.Contract.IGenericCoDeSysGeneratedRemoteObject _remoteObject;
        
        public IGenericCoDeSysGeneratedAdapter(global::Zallevia.CoDeSys.Contract.IGenericCoDeSysGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        public T GetInstance<T>()
        {
            // The test is exact type equality. A T of FrameworkElement takes the view path, while
            // a subclass such as Button falls to the generic adapter branch.
            if(typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                // The remote result is cast to INativeHandleContract and passed to the global view
                // cache, with FrameworkElementAdapters.ContractToViewAdapter as the converter. The
                // cache then supplies the FrameworkElement.
                return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(
                    (System.AddIn.Contract.INativeHandleContract)_remoteObject.GetInstance_1703626562<T>(),
                    System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            else
            {
                // For every other T, the service library builds the adapter from whatever object
                // the remote method returns.
                return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetInstance_1703626562<T>());
            }
        }
        
        public Zallevia.CoDeSys.Contract.CoDeSysState State
        {
            get
            {
                 return _remoteObject.State; 
            }
        }
        
        public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICoDeSys,string> ActionReported
        {
            get
            {
                 // A new event source adapter is created on every read of ActionReported.
                 return (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICoDeSys,string>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.ICoDeSys,string>(_remoteObject.ActionReported, _serviceLibrary); 
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            { _handle.Dispose(); }
            catch(System.Exception) { }
            _remoteObject = null;
        }
        
        ~IGenericCoDeSysGeneratedAdapter()
        {
            Destroy();
        }
    }
}

#pragma warning restore 1591
