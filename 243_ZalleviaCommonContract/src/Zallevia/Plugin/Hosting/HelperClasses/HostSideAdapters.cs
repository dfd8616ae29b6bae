using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
namespace Zallevia.Plugin.Hosting.HelperClasses {
#if false // repeat of the INotifyPropertyChanged helpers that 147 declares with their event adapter
     public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private INotifyPropertyChangedGeneratedRemoteObject _remoteObject; private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
}
public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
   // Each subscribed handler gets its own remote callback object, kept in the dictionary so that
   // remove can find the same object to unregister. A handler that is already subscribed is not
   // added a second time.
   add { if(_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value)) return; var delegateHost = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary); _PropertyChangedINotifyPropertyChangedDictionary.Add(value, delegateHost); _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(delegateHost);}
   // Removing a handler that was never added, or was already removed, returns without doing
   // anything. The callback is unregistered on the remote side before it is dropped from the
   // dictionary and disposed.
   remove { PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject; _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject); if(eventGeneratedRemoteObject==null) return; _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject); _PropertyChangedINotifyPropertyChangedDictionary.Remove(value); var disposable = eventGeneratedRemoteObject as IDisposable; disposable?.Dispose(); }
}
}
     public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase { private System.AddIn.Pipeline.ContractHandle _handle; private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject; private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;
public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _wrappedObject = wrappedObject; _eventHandler = eventHandler; _serviceLibrary = serviceLibrary; 
}
/// <summary>
/// Runs on the subscribing side, with the adapter rather than the remote source passed as the
/// sender.
/// </summary>
public void Invoke(System.ComponentModel.PropertyChangedEventArgs args) {  _eventHandler(_wrappedObject, args); 
}}
     public class INotifyPropertyChangedGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase { private System.ComponentModel.INotifyPropertyChanged _baseObject; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>(); 
public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _baseObject = baseObject; _serviceLibrary = serviceLibrary; 
}
/// <summary>
/// Each remote callback is wrapped in one adapter whose Handler is attached to the real object; the
/// adapter is kept so the same delegate can be detached later.
/// </summary>
public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject) { var adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject,_serviceLibrary); _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter); _baseObject.PropertyChanged += adapter.Handler;
}
/// <summary>
/// A callback that was never registered is ignored; the handler is detached before the entry is
/// removed.
/// </summary>
public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject) { PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter; _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter); if(adapter == null) return; _baseObject.PropertyChanged -= adapter.Handler; _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject); 
}}
     /// <summary>
     /// The PropertyChangedEventArgs base class is not serializable, so the property name is kept
     /// in this class's own field under the key "props" and PropertyName is overridden to return
     /// it. The base is always built with null.
     /// </summary>
     [Serializable]public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, ISerializable { private readonly String _propertyName;
/// <summary>
/// Deserialization constructor; it must read the same key that GetObjectData writes.
/// </summary>
public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this() { _propertyName = (string)info.GetValue("props", typeof(string)); 
}
public SerializeablePropertyChangedEventArgs() : base(null) {
}
public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base(null) { _propertyName = wrappedEventArgs.PropertyName; 
}
public override String PropertyName {get { return _propertyName; }}
public void GetObjectData(SerializationInfo info, StreamingContext context) { info.AddValue("props", PropertyName, typeof(string));
}
}
#endif
}

namespace Zallevia.Common.Contract {
     public class IAsyncActionGeneratedAdapter : Zallevia.Common.Contract.IAsyncAction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private IAsyncActionGeneratedRemoteObject _remoteObject;
public IAsyncActionGeneratedAdapter(IAsyncActionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
}
/// <summary>
/// The host's token never crosses the boundary; a fresh Guid names it and Cancel(guid) is forwarded
/// from the token's callback. A token already cancelled is passed as a flag instead of registering,
/// so no registration is created for it and nothing waits to be disposed.
/// </summary>
public System.Threading.Tasks.Task ExecuteAsync(System.Threading.CancellationToken ct) { try { var cancellationTokenGuid = Guid.NewGuid(); var alreadyCancelled = ct.IsCancellationRequested; Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null; completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary); _remoteObject.ExecuteAsync(completionSource, cancellationTokenGuid, alreadyCancelled); if (!alreadyCancelled) { var cancellationTokenRegistration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid)); completionSource.Task.ContinueWith((t) => cancellationTokenRegistration.Dispose()); } return completionSource.Task;} catch(NullReferenceException ex){var faultedSource = new TaskCompletionSource<bool>(); faultedSource.SetException(ex); return faultedSource.Task;}
}
public LocalizedString Name {get { return _remoteObject.Name;
}}
public bool IsGeneratedPipeElementValid() { return _remoteObject!=null;
}
/// <summary>
/// Disposing the handle releases this side's hold on the remote contract; exceptions are swallowed
/// because the remote side may already be gone. Clearing _remoteObject makes
/// IsGeneratedPipeElementValid report false and makes later calls end in the NullReferenceException
/// path of ExecuteAsync, which returns null instead of a task. The finalizer runs this too, so it
/// must tolerate being called twice.
/// </summary>
public void Destroy() { try {_handle.Dispose();} catch(Exception){} _remoteObject=null;
}~IAsyncActionGeneratedAdapter() {Destroy();}}
     public class IAsyncActionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private Zallevia.Common.Contract.IAsyncAction _baseObject; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher; private readonly System.Collections.Generic.Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<Guid, CancellationTokenSource>();
public IAsyncActionGeneratedRemoteObject(Zallevia.Common.Contract.IAsyncAction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _baseObject = baseObject; _serviceLibrary = serviceLibrary; _uiDispatcher = serviceLibrary.DispatcherService; 
}
/// <summary>
/// When alreadyCancelled is true the source is cancelled before the action starts and is never put
/// in the dictionary, so a later Cancel with that Guid finds nothing and does nothing. Otherwise
/// the entry lives until the executed task finishes; Add throws if the same Guid is sent twice
/// while the first call is still running.
/// </summary>
public void ExecuteAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled) { var cts = new CancellationTokenSource(); if (alreadyCancelled) { cts.Cancel(); } else { lock (_cancellationTokenSourceDictionary) {_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cts);}} var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ExecuteAsync(cts.Token), completionSource, _serviceLibrary); if (!alreadyCancelled) {t.ContinueWith(x => { lock (_cancellationTokenSourceDictionary) { _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); } }); } 
}
public LocalizedString Name {get { return _baseObject.Name;
}}
/// <summary>
/// Only the lookup is done under the lock; Cancel runs outside it so callbacks registered on the
/// token cannot run while the dictionary is locked. An unknown or already finished Guid is ignored.
/// </summary>
public void Cancel(Guid cancellationGuid) {CancellationTokenSource cancellationTokenSource=null; lock(_cancellationTokenSourceDictionary){_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid,out cancellationTokenSource);} cancellationTokenSource?.Cancel();
}
public bool IsGeneratedPipeElementValid() { return _baseObject!=null;
}
/// <summary>
/// Besides unregistering this object as a lease sponsor, the lease's non-public Cancel method is
/// found by name and invoked so the lease ends now rather than waiting for it to expire. Failures
/// to unregister are swallowed, and if no such method exists the step is skipped.
/// </summary>
protected override void OnFinalRevoke(){ base.OnFinalRevoke(); var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService(); if(lease==null) return; try { lease.Unregister(this); } catch { } var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel"); cancelMethod?.Invoke(lease, null);
}}
     public class IAsyncActionGeneratedAdapter<TProgress> : Zallevia.Common.Contract.IAsyncAction<TProgress>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private IAsyncActionGeneratedRemoteObject<TProgress> _remoteObject;
public IAsyncActionGeneratedAdapter(IAsyncActionGeneratedRemoteObject<TProgress> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
}
/// <summary>
/// The caller's progress reporter is wrapped in a remote object before crossing; a null reporter is
/// sent as null.
/// </summary>
public System.Threading.Tasks.Task ExecuteAsync(System.Threading.CancellationToken ct, Zallevia.Common.Contract.IAsyncProgress<TProgress> progress) { try { var cancellationTokenGuid = Guid.NewGuid(); var alreadyCancelled = ct.IsCancellationRequested; Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null; completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary); _remoteObject.ExecuteAsync(progress!=null? Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<TProgress>(progress, _serviceLibrary): null, completionSource, cancellationTokenGuid, alreadyCancelled); if (!alreadyCancelled) { var cancellationTokenRegistration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid)); completionSource.Task.ContinueWith((t) => cancellationTokenRegistration.Dispose()); } return completionSource.Task;} catch(NullReferenceException ex){var faultedSource = new TaskCompletionSource<bool>(); faultedSource.SetException(ex); return faultedSource.Task;}
}
public LocalizedString Name {get { return _remoteObject.Name;
}}
public bool IsGeneratedPipeElementValid() { return _remoteObject!=null;
}
public void Destroy() { try {_handle.Dispose();} catch(Exception){} _remoteObject=null;
}~IAsyncActionGeneratedAdapter() {Destroy();}}
     public class IAsyncActionGeneratedRemoteObject<TProgress> : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private Zallevia.Common.Contract.IAsyncAction<TProgress> _baseObject; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher; private readonly System.Collections.Generic.Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<Guid, CancellationTokenSource>();
public IAsyncActionGeneratedRemoteObject(Zallevia.Common.Contract.IAsyncAction<TProgress> baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _baseObject = baseObject; _serviceLibrary = serviceLibrary; _uiDispatcher = serviceLibrary.DispatcherService; 
}
/// <summary>
/// The progress object arrives untyped and is wrapped back into an IAsyncProgress adapter on this
/// side; null stays null. Cancellation bookkeeping is the same as in the non-generic remote object.
/// </summary>
public void ExecuteAsync(object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled) { var cts = new CancellationTokenSource(); if (alreadyCancelled) { cts.Cancel(); } else { lock (_cancellationTokenSourceDictionary) {_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cts);}} var t = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ExecuteAsync(cts.Token, progress==null? null: (Zallevia.Common.Contract.IAsyncProgress<TProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<TProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary); if (!alreadyCancelled) {t.ContinueWith(x => { lock (_cancellationTokenSourceDictionary) { _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); } }); } 
}
public LocalizedString Name {get { return _baseObject.Name;
}}
public void Cancel(Guid cancellationGuid) {CancellationTokenSource cancellationTokenSource=null; lock(_cancellationTokenSourceDictionary){_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid,out cancellationTokenSource);} cancellationTokenSource?.Cancel();
}
public bool IsGeneratedPipeElementValid() { return _baseObject!=null;
}
protected override void OnFinalRevoke(){ base.OnFinalRevoke(); var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService(); if(lease==null) return; try { lease.Unregister(this); } catch { } var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel"); cancelMethod?.Invoke(lease, null);
}}
     public class IAsyncEventSourceGeneratedAdapter<TSender, TArgs> : Zallevia.Common.Contract.IAsyncEventSource<TSender, TArgs>, IIdentity<System.Guid>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private IAsyncEventSourceGeneratedRemoteObject<TSender, TArgs> _remoteObject;
public IAsyncEventSourceGeneratedAdapter(IAsyncEventSourceGeneratedRemoteObject<TSender, TArgs> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
}
/// <summary>
/// A null token is passed through as null; any other token is wrapped in a remote object first.
/// </summary>
public void RegisterToken(Zallevia.Common.Contract.IAsyncEventToken<TSender, TArgs> eventToken) { _remoteObject.RegisterToken_1616473925(eventToken!=null? Zallevia.Common.Contract.IAsyncEventTokenObjectCreator2.CreateGeneratedRemoteObject<TSender, TArgs>(eventToken, _serviceLibrary): null);
}
public bool UnregisterToken(System.Guid tokenId) { return _remoteObject.UnregisterToken_485354308(tokenId);
}
public System.Guid Id {get { return _remoteObject.Id;
}}
public bool IsGeneratedPipeElementValid() { return _remoteObject!=null;
}
public void Destroy() { try {_handle.Dispose();} catch(Exception){} _remoteObject=null;
}~IAsyncEventSourceGeneratedAdapter() {Destroy();}}
     public class IAsyncEventSourceGeneratedRemoteObject<TSender, TArgs> : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private Zallevia.Common.Contract.IAsyncEventSource<TSender, TArgs> _baseObject; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
public IAsyncEventSourceGeneratedRemoteObject(Zallevia.Common.Contract.IAsyncEventSource<TSender, TArgs> baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _baseObject = baseObject; _serviceLibrary = serviceLibrary; _uiDispatcher = serviceLibrary.DispatcherService;
}
/// <summary>
/// The untyped token is turned back into a typed adapter for the real event source; null stays
/// null.
/// </summary>
public void RegisterToken_1616473925(object eventToken) { _baseObject.RegisterToken(eventToken==null? null: (Zallevia.Common.Contract.IAsyncEventToken<TSender, TArgs>)Zallevia.Common.Contract.IAsyncEventTokenObjectCreator2.CreateGeneratedAdapter<TSender, TArgs>(eventToken, _serviceLibrary));
}
public bool UnregisterToken_485354308(System.Guid tokenId) { return _baseObject.UnregisterToken(tokenId);
}
/// <summary>
/// The real event source must also implement IIdentity&lt;Guid&gt;, or this cast throws.
/// </summary>
public System.Guid Id {get { return ((IIdentity<System.Guid>)_baseObject).Id;
}}
public bool IsGeneratedPipeElementValid() { return _baseObject!=null;
}
protected override void OnFinalRevoke(){ base.OnFinalRevoke(); var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService(); if(lease==null) return; try { lease.Unregister(this); } catch { } var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel"); cancelMethod?.Invoke(lease, null);
}}
     public class IAsyncEventTokenGeneratedAdapter<TSender, TArgs> : Zallevia.Common.Contract.IAsyncEventToken<TSender, TArgs>, IIdentity<System.Guid>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private IAsyncEventTokenGeneratedRemoteObject<TSender, TArgs> _remoteObject;
public IAsyncEventTokenGeneratedAdapter(IAsyncEventTokenGeneratedRemoteObject<TSender, TArgs> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
}
/// <summary>
/// Sender and arguments are each converted into remote objects by the service library before the
/// call. The returned task completes when the remote handler's task completes.
/// </summary>
public System.Threading.Tasks.Task InvokeAsync(TSender sender, TArgs args) { try { Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null; completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary); _remoteObject.InvokeAsync(_serviceLibrary.CreateRemoteObject<TSender>(sender), _serviceLibrary.CreateRemoteObject<TArgs>(args), completionSource); return completionSource.Task;} catch(NullReferenceException ex){var faultedSource = new TaskCompletionSource<bool>(); faultedSource.SetException(ex); return faultedSource.Task;}
}
public System.Guid Id {get { return _remoteObject.Id;
}}
public bool IsGeneratedPipeElementValid() { return _remoteObject!=null;
}
public void Destroy() { try {_handle.Dispose();} catch(Exception){} _remoteObject=null;
}~IAsyncEventTokenGeneratedAdapter() {Destroy();}}
     public class IAsyncEventTokenGeneratedRemoteObject<TSender, TArgs> : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private Zallevia.Common.Contract.IAsyncEventToken<TSender, TArgs> _baseObject; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
public IAsyncEventTokenGeneratedRemoteObject(Zallevia.Common.Contract.IAsyncEventToken<TSender, TArgs> baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _baseObject = baseObject; _serviceLibrary = serviceLibrary; _uiDispatcher = serviceLibrary.DispatcherService;
}
/// <summary>
/// The sender and arguments are turned back into adapters, and the handler's task result is
/// reported through the completion source.
/// </summary>
public void InvokeAsync(object sender, object args, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource) { Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InvokeAsync(_serviceLibrary.CreateAdapterObject<TSender>(sender), _serviceLibrary.CreateAdapterObject<TArgs>(args)), completionSource, _serviceLibrary);
}
/// <summary>
/// The real token must also implement IIdentity&lt;Guid&gt;, or this cast throws.
/// </summary>
public System.Guid Id {get { return ((IIdentity<System.Guid>)_baseObject).Id;
}}
public bool IsGeneratedPipeElementValid() { return _baseObject!=null;
}
protected override void OnFinalRevoke(){ base.OnFinalRevoke(); var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService(); if(lease==null) return; try { lease.Unregister(this); } catch { } var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name=="Cancel"); cancelMethod?.Invoke(lease, null);
}}
     public class IAsyncFuncGeneratedAdapter<TResult> : Zallevia.Common.Contract.IAsyncFunc<TResult>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase { private System.AddIn.Pipeline.ContractHandle _handle; private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary; private IAsyncFuncGeneratedRemoteObject<TResult> _remoteObject;
public IAsyncFuncGeneratedAdapter(IAsyncFuncGeneratedRemoteObject<TResult> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) { _remoteObject = remoteObject; _serviceLibrary = serviceLibrary; _handle = remoteObject != null? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
}
/// <summary>
/// A FrameworkElement result needs its own completion source because a WPF element cannot be
/// returned across the boundary like other generated types; every other TResult uses the
/// generated-types source. The cancellation forwarding works as in the non-generic adapter.
/// </summary>
public System.Threading.Tasks.Task<TResult> ExecuteAsync(System.Threading.CancellationToken ct) { try { var cancellationTokenGuid = Guid.NewGuid(); var alreadyCancelled = ct.IsCancellationRequested; Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<TResult> completionSource = null; if (typeof(TResult) == typeof(System.Windows.FrameworkElement)) { completionSource = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<TResult>(_serviceLibrary); } else {completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<TResult>(_serviceLibrary);} _remoteObject.ExecuteAsync(completionSource, cancellationTokenGuid, alreadyCancelled); if (!alreadyCancelled) { var cancellationTokenRegistration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid)); completionSource.Task.ContinueWith((t) => cancellationTokenRegistration.Dispose()); } return completionSource.Task;} catch(NullReferenceException ex){var faultedSource = new TaskCompletionSource<TResult>(); faultedSource.SetException(ex); return faultedSource.Task;}
}
public LocalizedString Name {get { return _remoteObject.Name;
}}
public bool IsGeneratedPipeElementValid() { return _remoteObject!=null;
}
public void Destroy() { try {_handle.Dispose();} catch(Exception){} _remoteObject=null;
}~IAsyncFuncGeneratedAdapter() {Destroy();}}
}
