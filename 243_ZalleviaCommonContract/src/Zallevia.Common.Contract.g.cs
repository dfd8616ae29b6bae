namespace Zallevia.Common.Contract
{
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Reflection;
    using global::System.AddIn.Pipeline;
    using global::System.AddIn.Contract;
    using global::System;
    using global::Zallevia.Plugin;
    using global::Zallevia.Plugin.Contract.Services;
    
    
    public class IAsyncFuncGeneratedRemoteObject<TResult> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IAsyncFunc<TResult> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Threading.CancellationTokenSource>();
        
        public IAsyncFuncGeneratedRemoteObject(IAsyncFunc<TResult> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public void ExecuteAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<TResult> completionSource, global::System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            global::System.Threading.CancellationTokenSource cancellationTokenSource = new global::System.Threading.CancellationTokenSource();
            if ((alreadyCancelled == true))
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (this._cancellationTokenSourceDictionary)
                {
                    this._cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            global::System.Threading.Tasks.Task<TResult> baseTask = global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<TResult>(() => 
            {
                return this._baseObject.ExecuteAsync(cancellationTokenSource.Token);
            }, completionSource, this._serviceLibrary);
            if ((alreadyCancelled == false))
            {
                baseTask.ContinueWith((t) => 
                {
                    lock (this._cancellationTokenSourceDictionary)
                    {
                        this._cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        
        public LocalizedString Name
        {
            get
            {
                return this._baseObject.Name;
            }
        }
        
        public void Cancel(global::System.Guid cancellationGuid)
        {
            global::System.Threading.CancellationTokenSource cancellationTokenSource = null;
            lock (this._cancellationTokenSourceDictionary)
            {
                this._cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            if ((cancellationTokenSource != null))
            {
                cancellationTokenSource.Cancel();
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IAsyncFuncGeneratedAdapter<TResult, TProgress> : IAsyncFunc<TResult, TProgress>, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IAsyncFuncGeneratedRemoteObject<TResult, TProgress> _remoteObject;
        
        public IAsyncFuncGeneratedAdapter(IAsyncFuncGeneratedRemoteObject<TResult, TProgress> remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public global::System.Threading.Tasks.Task<TResult> ExecuteAsync(global::System.Threading.CancellationToken ct, IAsyncProgress<TProgress> progress)
        {
            try
            {
                global::System.Guid cancellationTokenGuid = global::System.Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<TResult> remoteCompletionSource = null;
                if ((typeof(TResult) == typeof(global::System.Windows.FrameworkElement)))
                {
                    remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<TResult>(this._serviceLibrary);
                }
                else
                {
                    remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<TResult>(this._serviceLibrary);
                }
                this._remoteObject.ExecuteAsync(((progress == null) ? null : IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<TProgress>(progress, this._serviceLibrary)), remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
                if ((alreadyCancelled == false))
                {
                    global::System.Threading.CancellationTokenRegistration registration = ct.Register(() => 
                    {
                        this._remoteObject.Cancel(cancellationTokenGuid);
                    });
                    remoteCompletionSource.Task.ContinueWith((t) => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                global::System.Threading.Tasks.TaskCompletionSource<TResult> faultedSource = new global::System.Threading.Tasks.TaskCompletionSource<TResult>();
                faultedSource.SetException(ex);
                return faultedSource.Task;
            }
        }
        
        public LocalizedString Name
        {
            get
            {
                return this._remoteObject.Name;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IAsyncFuncGeneratedRemoteObject<TResult, TProgress>);
        }
        
        ~IAsyncFuncGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IAsyncFuncGeneratedRemoteObject<TResult, TProgress> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IAsyncFunc<TResult, TProgress> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Threading.CancellationTokenSource>();
        
        public IAsyncFuncGeneratedRemoteObject(IAsyncFunc<TResult, TProgress> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public void ExecuteAsync(object progress, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<TResult> completionSource, global::System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            global::System.Threading.CancellationTokenSource cancellationTokenSource = new global::System.Threading.CancellationTokenSource();
            if ((alreadyCancelled == true))
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (this._cancellationTokenSourceDictionary)
                {
                    this._cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            global::System.Threading.Tasks.Task<TResult> baseTask = global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<TResult>(() => 
            {
                return this._baseObject.ExecuteAsync(cancellationTokenSource.Token, ((progress == null) ? null : ((IAsyncProgress<TProgress>)(IAsyncProgressObjectCreator1.CreateGeneratedAdapter<TProgress>(progress, this._serviceLibrary)))));
            }, completionSource, this._serviceLibrary);
            if ((alreadyCancelled == false))
            {
                baseTask.ContinueWith((t) => 
                {
                    lock (this._cancellationTokenSourceDictionary)
                    {
                        this._cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        
        public LocalizedString Name
        {
            get
            {
                return this._baseObject.Name;
            }
        }
        
        public void Cancel(global::System.Guid cancellationGuid)
        {
            global::System.Threading.CancellationTokenSource cancellationTokenSource = null;
            lock (this._cancellationTokenSourceDictionary)
            {
                this._cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            if ((cancellationTokenSource != null))
            {
                cancellationTokenSource.Cancel();
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IAsyncProgressGeneratedAdapter<T> : IAsyncProgress<T>, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IAsyncProgressGeneratedRemoteObject<T> _remoteObject;
        
        public IAsyncProgressGeneratedAdapter(IAsyncProgressGeneratedRemoteObject<T> remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public global::System.Threading.Tasks.Task ReportAsync(T value)
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                this._remoteObject.ReportAsync(this._serviceLibrary.CreateRemoteObject<T>(value), remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                global::System.Threading.Tasks.TaskCompletionSource<bool> faultedSource = new global::System.Threading.Tasks.TaskCompletionSource<bool>();
                faultedSource.SetException(ex);
                return faultedSource.Task;
            }
        }
        
        public global::System.Threading.Tasks.Task SupendAsync()
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                this._remoteObject.SupendAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                global::System.Threading.Tasks.TaskCompletionSource<bool> faultedSource = new global::System.Threading.Tasks.TaskCompletionSource<bool>();
                faultedSource.SetException(ex);
                return faultedSource.Task;
            }
        }
        
        public global::System.Threading.Tasks.Task ResumeAsync()
        {
            try
            {
                global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(this._serviceLibrary);
                this._remoteObject.ResumeAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (global::System.NullReferenceException ex)
            {
                global::System.Threading.Tasks.TaskCompletionSource<bool> faultedSource = new global::System.Threading.Tasks.TaskCompletionSource<bool>();
                faultedSource.SetException(ex);
                return faultedSource.Task;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IAsyncProgressGeneratedRemoteObject<T>);
        }
        
        ~IAsyncProgressGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IAsyncProgressGeneratedRemoteObject<T> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IAsyncProgress<T> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IAsyncProgressGeneratedRemoteObject(IAsyncProgress<T> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public void ReportAsync(object value, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => 
            {
                return this._baseObject.ReportAsync(this._serviceLibrary.CreateAdapterObject<T>(value));
            }, completionSource, this._serviceLibrary);
        }
        
        public void SupendAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => 
            {
                return this._baseObject.SupendAsync();
            }, completionSource, this._serviceLibrary);
        }
        
        public void ResumeAsync(global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => 
            {
                return this._baseObject.ResumeAsync();
            }, completionSource, this._serviceLibrary);
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IEventSourceGeneratedAdapter<TSender, TArgs> : IEventSource<TSender, TArgs>, IIdentity<System.Guid>, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IEventSourceGeneratedRemoteObject<TSender, TArgs> _remoteObject;
        
        public IEventSourceGeneratedAdapter(IEventSourceGeneratedRemoteObject<TSender, TArgs> remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public void RegisterToken(IEventToken<TSender, TArgs> eventToken)
        {
            this._remoteObject.RegisterToken_755083233(((eventToken == null) ? null : IEventTokenObjectCreator2.CreateGeneratedRemoteObject<TSender, TArgs>(eventToken, this._serviceLibrary)));
        }
        
        public bool UnregisterToken(System.Guid tokenId)
        {
            return this._remoteObject.UnregisterToken_485354308(tokenId);
        }
        
        public System.Guid Id
        {
            get
            {
                return this._remoteObject.Id;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IEventSourceGeneratedRemoteObject<TSender, TArgs>);
        }
        
        ~IEventSourceGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IEventSourceGeneratedRemoteObject<TSender, TArgs> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IEventSource<TSender, TArgs> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IEventSourceGeneratedRemoteObject(IEventSource<TSender, TArgs> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public void RegisterToken_755083233(object eventToken)
        {
            this._baseObject.RegisterToken(((eventToken == null) ? null : ((IEventToken<TSender, TArgs>)(IEventTokenObjectCreator2.CreateGeneratedAdapter<TSender, TArgs>(eventToken, this._serviceLibrary)))));
        }
        
        public bool UnregisterToken_485354308(System.Guid tokenId)
        {
            return this._baseObject.UnregisterToken(tokenId);
        }
        
        public System.Guid Id
        {
            get
            {
                return this._baseObject.Id;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IEventTokenGeneratedAdapter<TSender, TArgs> : IEventToken<TSender, TArgs>, IIdentity<System.Guid>, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IEventTokenGeneratedRemoteObject<TSender, TArgs> _remoteObject;
        
        public IEventTokenGeneratedAdapter(IEventTokenGeneratedRemoteObject<TSender, TArgs> remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public void Invoke(TSender sender, TArgs args)
        {
            this._remoteObject.Invoke_6542251(this._serviceLibrary.CreateRemoteObject<TSender>(sender), this._serviceLibrary.CreateRemoteObject<TArgs>(args));
        }
        
        public System.Guid Id
        {
            get
            {
                return this._remoteObject.Id;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IEventTokenGeneratedRemoteObject<TSender, TArgs>);
        }
        
        ~IEventTokenGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IEventTokenGeneratedRemoteObject<TSender, TArgs> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IEventToken<TSender, TArgs> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IEventTokenGeneratedRemoteObject(IEventToken<TSender, TArgs> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public void Invoke_6542251(object sender, object args)
        {
            this._baseObject.Invoke(this._serviceLibrary.CreateAdapterObject<TSender>(sender), this._serviceLibrary.CreateAdapterObject<TArgs>(args));
        }
        
        public System.Guid Id
        {
            get
            {
                return this._baseObject.Id;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IResultGeneratedAdapter : IResult, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IResultGeneratedRemoteObject _remoteObject;
        
        public IResultGeneratedAdapter(IResultGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public bool Successful
        {
            get
            {
                return this._remoteObject.Successful;
            }
        }
        
        public LocalizedString Message
        {
            get
            {
                return this._remoteObject.Message;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IResultGeneratedRemoteObject);
        }
        
        ~IResultGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IResultGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IResult _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IResultGeneratedRemoteObject(IResult baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public bool Successful
        {
            get
            {
                return this._baseObject.Successful;
            }
        }
        
        public LocalizedString Message
        {
            get
            {
                return this._baseObject.Message;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
    
    public class IResultGeneratedAdapter<TData> : IResult<TData>, IResult, IGeneratedTypesBase
    {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IResultGeneratedRemoteObject<TData> _remoteObject;
        
        public IResultGeneratedAdapter(IResultGeneratedRemoteObject<TData> remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new global::System.AddIn.Pipeline.ContractHandle(((global::System.AddIn.Contract.IContract)(remoteObject))) : null);
        }
        
        public TData Data
        {
            get
            {
                return this._serviceLibrary.CreateAdapterObject<TData>(this._remoteObject.Data);
            }
        }
        
        public bool Successful
        {
            get
            {
                return this._remoteObject.Successful;
            }
        }
        
        public LocalizedString Message
        {
            get
            {
                return this._remoteObject.Message;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }
        
        public void Destroy()
        {
            try
            {
                this._handle.Dispose();
            }
            catch (global::System.Exception )
            {
            }
            this._remoteObject = default(IResultGeneratedRemoteObject<TData>);
        }
        
        ~IResultGeneratedAdapter()
        {
            this.Destroy();
        }
    }
    
    public class IResultGeneratedRemoteObject<TData> : global::System.AddIn.Pipeline.ContractBase, IGeneratedTypesBase
    {
        
        private IResult<TData> _baseObject;

        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        public IResultGeneratedRemoteObject(IResult<TData> baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = (serviceLibrary).DispatcherService;
        }
        
        public object Data
        {
            get
            {
                return this._serviceLibrary.CreateRemoteObject<TData>(this._baseObject.Data);
            }
        }
        
        public bool Successful
        {
            get
            {
                return ((IResult)this._baseObject).Successful;
            }
        }
        
        public LocalizedString Message
        {
            get
            {
                return ((IResult)this._baseObject).Message;
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            global::System.Runtime.Remoting.Lifetime.ILease lease = (global::System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null))
                return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            global::System.Reflection.MethodInfo temp = global::System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods((BindingFlags.Instance | BindingFlags.NonPublic)), (info) => (info.Name == "Cancel"));
            if ((temp != null))
                temp.Invoke(lease, null);
        }
    }
}
