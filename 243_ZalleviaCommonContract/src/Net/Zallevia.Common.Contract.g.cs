using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
namespace Zallevia.Common.Contract.Net {
	public class IIpConnectionServiceGeneratedAdapter : IIpConnectionService, IConnectionService<IIpConnection, System.Net.IPEndPoint>, IGeneratedTypesBase {
		public IIpConnectionServiceGeneratedAdapter (IIpConnectionServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle ((System.AddIn.Contract.IContract)remoteObject) : null;
		}
		public System.Threading.Tasks.Task<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> ConnectAsync (System.Net.IPEndPoint address, System.Threading.CancellationToken ct)
		{
			try {
				Guid cancellationTokenGuid = Guid.NewGuid ();
				bool alreadyCancelled = ct.IsCancellationRequested;
				RemoteCompletionSource<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> remoteCompletionSource = null;
				remoteCompletionSource = new GeneratedTypesCompletionSource<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> (_serviceLibrary);
				_remoteObject.ConnectAsync (address, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
				if (!alreadyCancelled) {
				CancellationTokenRegistration cancellationTokenRegistration = ct.Register (() => _remoteObject.Cancel (cancellationTokenGuid));
			remoteCompletionSource.Task.ContinueWith ((System.Threading.Tasks.Task<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> t) => cancellationTokenRegistration.Dispose ());
			}
			return remoteCompletionSource.Task;
		} catch (NullReferenceException ex) {
		TaskCompletionSource<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> faultedSource = new TaskCompletionSource<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> ();
		faultedSource.SetException (ex);
		return faultedSource.Task;
	}
	}
	public System.Threading.Tasks.Task<Zallevia.Common.Contract.IResult> DisconnectAsync (System.Guid connectionId)
	{
		try {
			RemoteCompletionSource<Zallevia.Common.Contract.IResult> remoteCompletionSource = null;
			remoteCompletionSource = new GeneratedTypesCompletionSource<Zallevia.Common.Contract.IResult> (_serviceLibrary);
			_remoteObject.DisconnectAsync (connectionId, remoteCompletionSource);
			return remoteCompletionSource.Task;
		} catch (NullReferenceException ex) {
		TaskCompletionSource<Zallevia.Common.Contract.IResult> faultedSource = new TaskCompletionSource<Zallevia.Common.Contract.IResult> ();
		faultedSource.SetException (ex);
		return faultedSource.Task;
	}
	}
	public Zallevia.Common.Contract.Net.ConnectionState GetState (System.Net.IPEndPoint address)
	{
		return _remoteObject.GetState_1055172552 (address);
	}
	public Zallevia.Common.Contract.IEventSource<Zallevia.Common.Contract.Net.IIpConnectionService, Zallevia.Common.Contract.Net.IpConnectionStateChangedEventArgs> StateChanged {
		get {
			return (Zallevia.Common.Contract.IEventSource<Zallevia.Common.Contract.Net.IIpConnectionService, Zallevia.Common.Contract.Net.IpConnectionStateChangedEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.Common.Contract.Net.IIpConnectionService, Zallevia.Common.Contract.Net.IpConnectionStateChangedEventArgs> (_remoteObject.StateChanged, _serviceLibrary);
		}
	}
	public bool IsGeneratedPipeElementValid ()
	{
		return _remoteObject != null;
	}
	public void Destroy ()
	{
		try {
			_handle.Dispose ();
		} catch (Exception) {
		}
		_remoteObject = null;
	}
	private ContractHandle _handle;
	private ServiceTypeLibrary _serviceLibrary;
	~IIpConnectionServiceGeneratedAdapter ()
	{
		Destroy ();
	}
	private IIpConnectionServiceGeneratedRemoteObject _remoteObject;
}
public class IIpConnectionServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
	public IIpConnectionServiceGeneratedRemoteObject (IIpConnectionService baseObject, ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
		_uiDispatcher = serviceLibrary.DispatcherService;
	}
	public void ConnectAsync (System.Net.IPEndPoint address, RemoteCompletionSource<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
	{
		CancellationTokenSource cancellationTokenSource = new CancellationTokenSource ();
		if (alreadyCancelled) {
		cancellationTokenSource.Cancel ();
	}
	 else {
	 lock (_cancellationTokenSourceDictionary) {
		_cancellationTokenSourceDictionary.Add (cancellationSourceGuid, cancellationTokenSource);
	}
}
var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask (() => (((Zallevia.Common.Contract.Net.IConnectionService<Zallevia.Common.Contract.Net.IIpConnection,System.Net.IPEndPoint>)_baseObject)).ConnectAsync (address, cancellationTokenSource.Token), completionSource, _serviceLibrary);
if (!alreadyCancelled) {
task.ContinueWith ((System.Threading.Tasks.Task<Zallevia.Common.Contract.IResult<Zallevia.Common.Contract.Net.IIpConnection>> t) => {
lock (_cancellationTokenSourceDictionary) {
_cancellationTokenSourceDictionary.Remove (cancellationSourceGuid);
}
});
}
}
public void DisconnectAsync (System.Guid connectionId, RemoteCompletionSource<Zallevia.Common.Contract.IResult> completionSource)
{
CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask (() => (((Zallevia.Common.Contract.Net.IConnectionService<Zallevia.Common.Contract.Net.IIpConnection,System.Net.IPEndPoint>)_baseObject)).DisconnectAsync (connectionId), completionSource, _serviceLibrary);
}
public Zallevia.Common.Contract.Net.ConnectionState GetState_1055172552 (System.Net.IPEndPoint address)
{
	return (((Zallevia.Common.Contract.Net.IConnectionService<Zallevia.Common.Contract.Net.IIpConnection,System.Net.IPEndPoint>)_baseObject)).GetState (address);
}
public object StateChanged {
	get {
		return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.Common.Contract.Net.IIpConnectionService, Zallevia.Common.Contract.Net.IpConnectionStateChangedEventArgs> (_baseObject.StateChanged, _serviceLibrary);
	}
}
public void Cancel (System.Guid cancellationGuid)
{
	CancellationTokenSource cancellationTokenSource = null;
	lock (_cancellationTokenSourceDictionary) {
		_cancellationTokenSourceDictionary.TryGetValue (cancellationGuid, out cancellationTokenSource);
	}
	if (cancellationTokenSource != null) {
		cancellationTokenSource.Cancel ();
	}
}
public bool IsGeneratedPipeElementValid ()
{
	return _baseObject != null;
}
protected override void OnFinalRevoke ()
{
	base.OnFinalRevoke ();
	var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService ();
	if (lease == null)
	return;
	try {
	lease.Unregister (this);
} catch {
}
var cancel = lease.GetType ().GetMethods (BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault (info => info.Name == "Cancel");
if (cancel != null) {
cancel.Invoke (lease, null);
}
}
private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource> ();
private IIpConnectionService _baseObject;
private ServiceTypeLibrary _serviceLibrary;
private readonly IDispatcherService _uiDispatcher;
}
public static class IComChannelObjectCreator0 {
	public static object CreateGeneratedRemoteObject (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IComChannel1;
		if (typedObject0 != null) {
			var adapter714484473 = new IComChannel1GeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter714484473.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter714484473;
		}
		var typedObject1 = originalObject as IComChannel;
		if (typedObject1 != null) {
			var adapter71279501 = new IComChannelGeneratedRemoteObject (typedObject1, serviceTypeLibrary);
			if (!adapter71279501.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter71279501;
		}
		return null;
	}
	public static object CreateGeneratedAdapter (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IComChannel1GeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter714484473 = new IComChannel1GeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter714484473.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter714484473;
		}
		var typedObject1 = originalObject as IComChannelGeneratedRemoteObject;
		if (typedObject1 != null) {
			var adapter71279501 = new IComChannelGeneratedAdapter (typedObject1, serviceTypeLibrary);
			if (!adapter71279501.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter71279501;
		}
		return null;
	}
}
public static class IComChannel1ObjectCreator0 {
	public static object CreateGeneratedRemoteObject (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IComChannel1;
		if (typedObject0 != null) {
			var adapter714484473 = new IComChannel1GeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter714484473.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter714484473;
		}
		return null;
	}
	public static object CreateGeneratedAdapter (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IComChannel1GeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter714484473 = new IComChannel1GeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter714484473.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter714484473;
		}
		return null;
	}
}
public static class IConnectionObjectCreator0 {
	public static object CreateGeneratedRemoteObject (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as Zallevia.Common.Contract.Net.IIpConnection;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		var conversionTargetType1 = originalObject != null ? originalObject.GetType ().GetInterfaces ().FirstOrDefault (t => t.IsGenericType && t.GetGenericTypeDefinition () == typeof(Zallevia.Common.Contract.Net.IConnection<>)) : null;
		if (conversionTargetType1 != null) {
			var adapterObject1 = serviceTypeLibrary.CreateRemoteObject (originalObject, conversionTargetType1) as Zallevia.Plugin.Contract.Services.IGeneratedTypesBase;
			if (adapterObject1 != null) {
				if (!adapterObject1.IsGeneratedPipeElementValid ()) {
					return null;
				}
				return adapterObject1;
			}
		}
		var typedObject2 = originalObject as Zallevia.Common.Contract.Net.IConnection;
		if (typedObject2 != null) {
			var adapter3069189429 = new Zallevia.Common.Contract.Net.IConnectionGeneratedRemoteObject (typedObject2, serviceTypeLibrary);
			if (!adapter3069189429.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3069189429;
		}
		return null;
	}
	public static object CreateGeneratedAdapter (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IIpConnectionGeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		if (originalObject.GetType ().IsGenericType && originalObject.GetType ().GetGenericTypeDefinition () == typeof(IConnectionGeneratedRemoteObject<>)) {
			var adapterObject1 = serviceTypeLibrary.CreateAdapterFromRemoteObject (originalObject) as Zallevia.Plugin.Contract.Services.IGeneratedTypesBase;
			if (adapterObject1 != null) {
				if (!adapterObject1.IsGeneratedPipeElementValid ()) {
					return null;
				}
				return adapterObject1;
			}
		}
		var typedObject2 = originalObject as IConnectionGeneratedRemoteObject;
		if (typedObject2 != null) {
			var adapter3069189429 = new Zallevia.Common.Contract.Net.IConnectionGeneratedAdapter (typedObject2, serviceTypeLibrary);
			if (!adapter3069189429.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3069189429;
		}
		return null;
	}
}
public static class IConnectionObjectCreator1 {
	public static object CreateGeneratedRemoteObject<TAddress> (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as Zallevia.Common.Contract.Net.IIpConnection;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		var typedObject1 = originalObject as Zallevia.Common.Contract.Net.IConnection<TAddress>;
		if (typedObject1 != null) {
			var adapter3097024798 = new Zallevia.Common.Contract.Net.IConnectionGeneratedRemoteObject<TAddress> (typedObject1, serviceTypeLibrary);
			if (!adapter3097024798.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3097024798;
		}
		return null;
	}
	public static object CreateGeneratedAdapter<TAddress> (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IIpConnectionGeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		var typedObject1 = originalObject as IConnectionGeneratedRemoteObject<TAddress>;
		if (typedObject1 != null) {
			var adapter3097024798 = new Zallevia.Common.Contract.Net.IConnectionGeneratedAdapter<TAddress> (typedObject1, serviceTypeLibrary);
			if (!adapter3097024798.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3097024798;
		}
		return null;
	}
}
public static class IConnectionServiceObjectCreator2 {
	public static object CreateGeneratedRemoteObject<TConnection,TAddress> (object originalObject, ServiceTypeLibrary serviceTypeLibrary) where TConnection : Zallevia.Common.Contract.Net.IConnection<TAddress>
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as Zallevia.Common.Contract.Net.IIpConnectionService;
		if (typedObject0 != null) {
			var adapter3863173895_Input3468888131_Output1257185084 = new Zallevia.Common.Contract.Net.IIpConnectionServiceGeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter3863173895_Input3468888131_Output1257185084.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3863173895_Input3468888131_Output1257185084;
		}
		var typedObject1 = originalObject as Zallevia.Common.Contract.Net.IConnectionService<TConnection,TAddress>;
		if (typedObject1 != null) {
			var adapter394549504_Input3468887567_Output1257185084 = new Zallevia.Common.Contract.Net.IConnectionServiceGeneratedRemoteObject<TConnection,TAddress> (typedObject1, serviceTypeLibrary);
			if (!adapter394549504_Input3468887567_Output1257185084.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter394549504_Input3468887567_Output1257185084;
		}
		return null;
	}
	public static object CreateGeneratedAdapter<TConnection,TAddress> (object originalObject, ServiceTypeLibrary serviceTypeLibrary) where TConnection : Zallevia.Common.Contract.Net.IConnection<TAddress>
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IIpConnectionServiceGeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter3863173895_Input3468888131_Output1257185084 = new Zallevia.Common.Contract.Net.IIpConnectionServiceGeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter3863173895_Input3468888131_Output1257185084.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3863173895_Input3468888131_Output1257185084;
		}
		var typedObject1 = originalObject as IConnectionServiceGeneratedRemoteObject<TConnection,TAddress>;
		if (typedObject1 != null) {
			var adapter394549504_Input3468887567_Output1257185084 = new Zallevia.Common.Contract.Net.IConnectionServiceGeneratedAdapter<TConnection,TAddress> (typedObject1, serviceTypeLibrary);
			if (!adapter394549504_Input3468887567_Output1257185084.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter394549504_Input3468887567_Output1257185084;
		}
		return null;
	}
}
public static class IIpConnectionObjectCreator0 {
	public static object CreateGeneratedRemoteObject (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as Zallevia.Common.Contract.Net.IIpConnection;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		return null;
	}
	public static object CreateGeneratedAdapter (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IIpConnectionGeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter134743706 = new Zallevia.Common.Contract.Net.IIpConnectionGeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter134743706.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter134743706;
		}
		return null;
	}
}
public static class IIpConnectionServiceObjectCreator0 {
	public static object CreateGeneratedRemoteObject (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as Zallevia.Common.Contract.Net.IIpConnectionService;
		if (typedObject0 != null) {
			var adapter3863173895 = new Zallevia.Common.Contract.Net.IIpConnectionServiceGeneratedRemoteObject (typedObject0, serviceTypeLibrary);
			if (!adapter3863173895.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3863173895;
		}
		return null;
	}
	public static object CreateGeneratedAdapter (object originalObject, ServiceTypeLibrary serviceTypeLibrary)
	{
		if (originalObject == null)
		return null;
		var typedObject0 = originalObject as IIpConnectionServiceGeneratedRemoteObject;
		if (typedObject0 != null) {
			var adapter3863173895 = new Zallevia.Common.Contract.Net.IIpConnectionServiceGeneratedAdapter (typedObject0, serviceTypeLibrary);
			if (!adapter3863173895.IsGeneratedPipeElementValid ()) {
				return null;
			}
			return adapter3863173895;
		}
		return null;
	}
}
}
