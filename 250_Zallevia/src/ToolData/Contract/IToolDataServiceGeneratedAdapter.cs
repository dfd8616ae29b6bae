using Zallevia.Plugin.Contract;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;


namespace Zallevia.ToolData.Contract
{
    using System;
    using System.Linq;
    
    
    /// <summary>
    ///   Adapter for a remotely serializeable 
    ///   <see 
    ///     cref = "Zallevia.ToolData.Contract.IToolDataService" 
    ///   />
    ///   object.
    /// </summary>
    public class IToolDataServiceGeneratedAdapter : IToolDataService, System.IDisposable, IGeneratedTypesBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IToolDataServiceGeneratedAdapter" 
        ///   />
        ///   </summary>
        /// <param name = "remoteObject">The remote object instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IToolDataServiceGeneratedAdapter(IToolDataServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null and every call then fails.
            _handle = remoteObject == null ? null : new ContractHandle((IContract) remoteObject);
        }
        
        /// <param name = "transaction">
        ///   The <see cref="Zallevia.ToolData.Contract.ITransaction" /> containing a set of changes that should be applied.
        /// </param>
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.SaveAsync(Zallevia.ToolData.Contract.ITransaction)" />
        public System.Threading.Tasks.Task SaveAsync(Zallevia.ToolData.Contract.ITransaction transaction)
        {
            try
            {
                // The remote side completes this source, whose task is handed back to the caller.
                var generatedAsyncAdapterHost = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A null transaction is passed on as null rather than wrapped.
                this._remoteObject.SaveAsync((object)transaction == null ? null : ITransactionObjectCreator0.CreateGeneratedRemoteObject(transaction, _serviceLibrary), generatedAsyncAdapterHost);
                return generatedAsyncAdapterHost.Task;
            }
            catch (NullReferenceException ex)
            {
                // A null remote object gives a Task faulted with the error.
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        /// <param name = "savedDataSets">
        ///   Specifies the <see cref="Zallevia.ToolData.Contract.IDataSet" />s which 
        ///   should be loaded.
        /// </param>
        /// <returns>The <see cref="System.Threading.Tasks.Task" />.</returns>
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.LoadAsync(System.Collections.Generic.IEnumerable&lt;Zallevia.ToolData.Contract.IDataSet&gt;)" />
        public System.Threading.Tasks.Task LoadAsync(System.Collections.Generic.IEnumerable<IDataSet> savedDataSets)
        {
            try
            {
                var generatedAsyncAdapterHost = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A null savedDataSets also lands in this catch; the list is copied once and each
                // data set is wrapped as a remote object.
                _remoteObject.LoadAsync(CollectionAdapters.ToIListContract<IDataSet, object>(savedDataSets.ToList(), (IDataSet realValue) => (object) _serviceLibrary.CreateRemoteObject<IDataSet>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDataSet>(generatedRemoteObject)), generatedAsyncAdapterHost);
                return generatedAsyncAdapterHost.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        /// <returns>The <see cref="System.Threading.Tasks.Task" />.</returns>
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.CopyToAsync()" />
        public System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>> CopyToAsync()
        {
            try
            {
                // The list variant converts the remote result back into local data sets.
                var generatedAsyncAdapterHost = new GeneratedListTypesCompletionSource<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(_serviceLibrary);
                this._remoteObject.CopyToAsync(generatedAsyncAdapterHost);
                return generatedAsyncAdapterHost.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<System.Collections.Generic.IEnumerable<Zallevia.ToolData.Contract.IDataSet>>(ex);
            }
        }
        
        /// <returns>The <see cref="System.Threading.Tasks.Task" />.</returns>
        /// <param name = "copiedDataSets">
        ///   The _not serializeable_ <see cref="Zallevia.ToolData.Contract.IDataSet" />s to copy. 
        ///   The data set objects are expected to hold a copy of the original 
        ///   data.
        /// </param>
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.PasteFromAsync(System.Collections.Generic.IEnumerable&lt;Zallevia.ToolData.Contract.IDataSet&gt;)" />
        public System.Threading.Tasks.Task PasteFromAsync(System.Collections.Generic.IEnumerable<IDataSet> copiedDataSets)
        {
            try
            {
                var generatedAsyncAdapterHost = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Same conversion as LoadAsync.
                _remoteObject.PasteFromAsync(CollectionAdapters.ToIListContract<IDataSet, object>(copiedDataSets.ToList(), (IDataSet realValue) => (object) _serviceLibrary.CreateRemoteObject<IDataSet>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDataSet>(generatedRemoteObject)), generatedAsyncAdapterHost);
                return generatedAsyncAdapterHost.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        public System.Threading.Tasks.Task ResetAsync()
        {
            try
            {
                var generatedAsyncAdapterHost = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                this._remoteObject.ResetAsync(generatedAsyncAdapterHost);
                return generatedAsyncAdapterHost.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }
        
        public void Dispose()
        {
            // Disposes the remote service's base object; the contract handle is released only by
            // Destroy.
            this._remoteObject.Dispose_56182074();
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.IsSaveRequiredChanged" />
        public event System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> IsSaveRequiredChanged
        {
            add
            {
                if (_IsSaveRequiredChangedIToolDataServiceDictionary.ContainsKey(value))
                {
                    return;
                }
                IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject remoteObject = new IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A duplicate delegate is ignored above, before any remote registration happens.
                _IsSaveRequiredChangedIToolDataServiceDictionary.Add(value, remoteObject);
                // Registration runs through Env.SafeInvoke, while the local map entry is already
                // kept.
                Env.SafeInvoke(() => _remoteObject.RegisterIsSaveRequiredChangedIToolDataServiceEvent(remoteObject));
            }
            remove
            {
                IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject remoteObject;
                // Delegates never added leave remoteObject null, making removal a no-op.
                _IsSaveRequiredChangedIToolDataServiceDictionary.TryGetValue(value, out remoteObject);
                if (remoteObject == null)
                {
                    return;
                }
                else
                {
                    // Unregistered remotely first, then forgotten locally, then disposed to
                    // release its lease.
                    Env.SafeInvoke(() => _remoteObject.UnregisterIsSaveRequiredChangedIToolDataServiceEvent(remoteObject));
                    _IsSaveRequiredChangedIToolDataServiceDictionary.Remove(value);
                    if (remoteObject is IDisposable)
                    {
                        ((IDisposable)remoteObject).Dispose();
                    }
                }
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IToolDataService.IsSaveRequired" />
        public bool IsSaveRequired
        {
            get
            {
                var v1 = _remoteObject.IsSaveRequired;
                return v1;
            }
        }
        
        /// <summary>
        ///   Indiactes whether this generated adapter holds a 
        ///   valid generated remote object for the actual data 
        ///   transfer
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        /// <summary>
        /// Releases the handle and drops the remote reference; errors are swallowed so the
        /// finalizer cannot throw.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        /// <summary>
        /// Ensures the remote lifetime is released if Destroy is never called.
        /// </summary>
        ~IToolDataServiceGeneratedAdapter()
        {
            this.Destroy();
        }
        
        /// <summary>
        ///   The dictionary owning the local handlers/remote handler map
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>, IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject> _IsSaveRequiredChangedIToolDataServiceDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs>, IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject>();
        
        /// <summary>
        ///   Connection contract handle of the generated remote object 
        ///   owned by this generated adapter. Please do never delete 
        ///   this member or change line sequence. This may lead to 
        ///   inconsistent behaviour that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
        
        /// <summary>
        ///   Member holding the attached generated remote object 
        ///   target instance.
        /// </summary>
        private IToolDataServiceGeneratedRemoteObject _remoteObject = null;
    }
}
