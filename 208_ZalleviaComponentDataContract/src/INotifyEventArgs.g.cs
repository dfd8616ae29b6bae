namespace Zallevia.ComponentData.Contract
{
    using System;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.Linq;
    using System.Windows;
    
    public class INotifyEventArgsGeneratedAdapter : INotifyEventArgs, IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private INotifyEventArgsGeneratedRemoteObject _remoteObject;
        
        public INotifyEventArgsGeneratedAdapter(INotifyEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }
        
        public void AddResult(string result)
        {
            this._remoteObject.AddResult_419827283(result);
        }
        
        public string[] Parameters
        {
            get
            {
                return this._remoteObject.Parameters;
            }
        }
        
        public string[] Results
        {
            get
            {
                return this._remoteObject.Results;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try {
                this._handle.Dispose();
            }
            catch (Exception) {
            }
            this._remoteObject = null;
        }
        
        ~INotifyEventArgsGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class INotifyEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private Zallevia.ComponentData.Contract.INotifyEventArgs _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public INotifyEventArgsGeneratedRemoteObject(Zallevia.ComponentData.Contract.INotifyEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void AddResult_419827283(string result)
        {
            this._baseObject.AddResult(result);
        }
        
        public string[] Parameters
        {
            get
            {
                return this._baseObject.Parameters;
            }
        }
        
        public string[] Results
        {
            get
            {
                return this._baseObject.Results;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            System.Reflection.MethodInfo cancelMethode = lease.GetType().GetMethods(((System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))).FirstOrDefault(info => ((info.Name == "Cancel")));
            if ((cancelMethode != null)) {
                cancelMethode.Invoke(lease, null);
            }
        }
    }
}
