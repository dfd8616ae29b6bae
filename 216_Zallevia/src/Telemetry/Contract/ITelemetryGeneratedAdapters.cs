/*
 * Forwards ITelemetry calls across the add-in boundary and registers the types this needs.
 * ITelemetryGeneratedAdapter implements ITelemetry by passing each call to an
 * ITelemetryGeneratedRemoteObject, which calls the wrapped ITelemetry with the same arguments.
 * SpecificServiceTypeLibrary maps ITelemetry to both types and to ITelemetryObjectCreator0. Its
 * factory methods build a remote object from an ITelemetry and an adapter from a remote object,
 * and return null for null or mismatched input. Destroy ends the adapter side and OnFinalRevoke
 * ends the remote side.
 */
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;


namespace  Zallevia.Telemetry.Contract {
public class ITelemetryGeneratedAdapter : Zallevia.Telemetry.Contract.ITelemetry, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
			
			private System.AddIn.Pipeline.ContractHandle _handle;
			private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
			private ITelemetryGeneratedRemoteObject _remoteObject;
			public ITelemetryGeneratedAdapter (ITelemetryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
				_remoteObject = remoteObject;
				_serviceLibrary = serviceLibrary;
				// A null remote object gives a null handle, and the validity check then returns
				// false.
				_handle = remoteObject==null?null:new ContractHandle(remoteObject);
			}
			
		public void TrackEvent(string trackName, System.Collections.Generic.Dictionary<string, string> properties, System.Collections.Generic.Dictionary<string, double> metrics) {
			_remoteObject.TrackEvent_571199808(trackName, properties, metrics);
		}
		
		
		public void TrackMetric(string metricName, double value, System.Collections.Generic.Dictionary<string, string> properties) {
			_remoteObject.TrackMetric_1144737872(metricName, value, properties);
		}
		
		

		/// <summary>
		/// Stays true until Destroy clears _remoteObject.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject!=null;
		}

		/// <summary>
		/// revokes the remote contract and destroys the adapter
		/// </summary>
		public void Destroy()
		{
			// Disposing the handle releases the lifetime token taken in the constructor; when the
			// handle is null, the resulting exception is swallowed here too.
			try
			{
				// the handle will throw an exception if it has already been revoked
				_handle.Dispose();
			}catch(Exception)
			{}
			_remoteObject = null;
		}

		/// <summary>
		/// The finalizer runs the same Destroy path.
		/// </summary>
		~ITelemetryGeneratedAdapter()
        {
            Destroy();
        }
	}
public class ITelemetryGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
		private ITelemetry _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ITelemetryGeneratedRemoteObject(ITelemetry baseObject, ServiceTypeLibrary serviceLibrary) {
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
		    // DispatcherService is read at once, so a null serviceLibrary throws here.
		    _uiDispatcher = serviceLibrary.DispatcherService;
		}
		
	
		public void TrackEvent_571199808(string trackName, System.Collections.Generic.Dictionary<string, string> properties, System.Collections.Generic.Dictionary<string, double> metrics) {
			_baseObject.TrackEvent(trackName, properties, metrics);
		}
		
		
		public void TrackMetric_1144737872(string metricName, double value, System.Collections.Generic.Dictionary<string, string> properties) {
			_baseObject.TrackMetric(metricName, value, properties);
		}
		
		
	 

	public bool IsGeneratedPipeElementValid()
	{
		return _baseObject!=null;
	}
		
		
	protected override void OnFinalRevoke()
	{
		base.OnFinalRevoke();
		var lease = (ILease) GetLifetimeService();
		// GetLifetimeService gives null when the object has no lease, and then nothing more is
		// done.
		if (lease == null) return;
		try
		{
			// Removes this object, acting as an ISponsor through ContractBase, from the sponsors
			// of its own lease.
			lease.Unregister(this);
		}
		catch
		{
			// ignored because this is just a quick try to unregister this from the remoting service
		}

		// Looks for a non-public instance method named Cancel on the lease's runtime type and
		// calls it with no arguments; if there is none, FirstOrDefault yields null and the call is
		// skipped.
		var miCancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
		.FirstOrDefault(info => info.Name == "Cancel");
		   miCancel?.Invoke(lease, null);
	}
	
}
public class SpecificServiceTypeLibrary : ServiceTypeLibrary {
	public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache) {
		base.DispatcherService = uiDispatcher;
        base.PipeElementResolver = pipeElementResolver;
	    GlobalViewCache = globalViewChache;
	    
	    // Ties ITelemetry to its remote-object type, its adapter type and the creator class that
	    // builds both.
	    base.RegisterType(typeof(Zallevia.Telemetry.Contract.ITelemetry), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.Telemetry.Contract.ITelemetry), typeof(Zallevia.Telemetry.Contract.ITelemetryGeneratedRemoteObject), typeof(Zallevia.Telemetry.Contract.ITelemetryGeneratedAdapter), typeof(Zallevia.Telemetry.Contract.ITelemetryObjectCreator0)));
	}
	
	
		public override object CreateListAdapter<U>(object listContract)
		{
			// listContract must be an IListContract<object>, or the cast throws. Items read from
			// the list pass through CreateAdapterObject<U> and items stored pass through
			// CreateRemoteObject<U>.
			return CollectionAdapters.ToIList((IListContract<object>)listContract, CreateAdapterObject<U>, CreateRemoteObject<U>);
		}
}
public static class ITelemetryObjectCreator0 {
		public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
			if(originalObject==null)
				return null;
// Objects that do not implement ITelemetry give null as well.
var x = originalObject as Zallevia.Telemetry.Contract.ITelemetry;
if (x != null)
			{
				var ret0 = new Zallevia.Telemetry.Contract.ITelemetryGeneratedRemoteObject(x, serviceTypeLibrary);
				if(!ret0.IsGeneratedPipeElementValid())
							return null;
return ret0;
			}
			return null;
		}
		
		public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
			if(originalObject==null)
				return null;
// Only the remote-object type is accepted, so a plain ITelemetry gives null here.
var x = originalObject as Zallevia.Telemetry.Contract.ITelemetryGeneratedRemoteObject;
if (x != null)
			{
				var ret0 = new Zallevia.Telemetry.Contract.ITelemetryGeneratedAdapter(x, serviceTypeLibrary);
				if(!ret0.IsGeneratedPipeElementValid())
							return null;
return ret0;
			}
			return null;
		}
	}
}
