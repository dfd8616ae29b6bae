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
    
    public class INetworkChangeEventArgsGeneratedAdapter : INetworkChangeEventArgs, IGeneratedTypesBase
    {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private INetworkChangeEventArgsGeneratedRemoteObject _remoteObject;
        
        public INetworkChangeEventArgsGeneratedAdapter(INetworkChangeEventArgsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
        }

        public NetworkChangeAction Action
        {
            get
            {
                return this._remoteObject.Action;
            }
        }
        
        public Zallevia.ComponentData.Contract.IComponentGraph2 ComponentGraph
        {
            get
            {
                return ((Zallevia.ComponentData.Contract.IComponentGraph2)(IComponentGraph2ObjectCreator0.CreateGeneratedAdapter(this._remoteObject.ComponentGraph, this._serviceLibrary)));
            }
        }
        
        public Zallevia.ComponentData.Contract.IConnection Connection
        {
            get
            {
                return ((Zallevia.ComponentData.Contract.IConnection)(IConnectionObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Connection, this._serviceLibrary)));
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
        
        ~INetworkChangeEventArgsGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class INetworkChangeEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private Zallevia.ComponentData.Contract.INetworkChangeEventArgs _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public INetworkChangeEventArgsGeneratedRemoteObject(Zallevia.ComponentData.Contract.INetworkChangeEventArgs baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public Zallevia.ComponentData.Contract.NetworkChangeAction Action
        {
            get
            {
                return this._baseObject.Action;
            }
        }
        
        public object ComponentGraph
        {
            get
            {
                return ((object)(IComponentGraph2ObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.ComponentGraph, this._serviceLibrary)));
            }
        }
        
        public object Connection
        {
            get
            {
                return ((object)(IConnectionObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Connection, this._serviceLibrary)));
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
