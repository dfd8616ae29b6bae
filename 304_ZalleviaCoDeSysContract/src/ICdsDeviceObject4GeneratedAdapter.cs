/*
 * Implements ICdsDeviceObject4 on the consuming side of the pipeline by forwarding every member to
 * an ICdsDeviceObject4GeneratedRemoteObject through its suffixed methods. Plain values pass
 * straight through. Parameter sets, interface lists, event sources and requested views are rebuilt
 * from their remote form with the ServiceTypeLibrary, the creator helpers or GlobalViewCache. A
 * ContractHandle taken in the constructor holds a lifetime token on the remote object. Destroy,
 * which the finalizer also runs, releases that token and drops the reference. After that, every
 * forwarding member throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceObject4GeneratedAdapter : ICdsDeviceObject4, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// Holds the lifetime token on the remote object. It is null when the constructor got a null
	/// remote object.
	/// </summary>
	private ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private ICdsDeviceObject4GeneratedRemoteObject _remoteObject;

    public ICdsDeviceObject4GeneratedAdapter(ICdsDeviceObject4GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // With no handle, the Dispose call in Destroy throws on null and is caught there.
      _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
    }
	
		
		public bool SetVariableUpdateBehavior(bool alwaysUpdateVariables, Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode mode) {
		  return _remoteObject.SetVariableUpdateBehavior_324756999(alwaysUpdateVariables, mode);
		}
		
		public Zallevia.CoDeSys.Contract.DeviceIdentification GetDeviceIdentification() {
		  return _remoteObject.GetDeviceIdentification_944289148();
		}
		
		public Zallevia.CoDeSys.Contract.DeviceInfo GetDeviceInfo() {
		  return _remoteObject.GetDeviceInfo_31229764();
		}
		
		public string[] GetConnectorInterfaces() {
		  return _remoteObject.GetConnectorInterfaces_1612541542();
		}
		
		public Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet> GetHostParameterSet(string connectorInterface) {
		// The untyped remote result is rebuilt by IResultObjectCreator1 and cast to IResult of
		// ICdsParameterSet. The cast throws if the creator returns any other type.
		return (Zallevia.CoDeSys.Contract.IResult<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet>) Zallevia.CoDeSys.Contract.IResultObjectCreator1.CreateGeneratedAdapter<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet>(_remoteObject.GetHostParameterSet_1471994538(connectorInterface), _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification[]> GetAllowOnlyDevices(string connectorInterface, int? filterType, string filterId, string filterVersion) {
		  return _remoteObject.GetAllowOnlyDevices_2005676201(connectorInterface, filterType, filterId, filterVersion);
		}
		
		public void FinishModification(bool commitChanges) {
		  _remoteObject.FinishModification_1699996386(commitChanges);
		}
		
		public IEnumerable<string> GetInterfaces(string filter) {
		  // ToIList wraps the IListContract as a list. Items are unwrapped to strings as they are
		  // read, and are wrapped again with CreateRemoteObject if written back.
		  return CollectionAdapters.ToIList<object, string>(_remoteObject.GetInterfaces_458138546(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<string>(adapter));
		}
		
		
		public bool Is<T> () where T: class {
			 return _remoteObject.Is_929312429<T>();
		}
		public T As <T> () where T: class {
			 if (typeof(T) == typeof(System.Windows.FrameworkElement)) {
			   // The remote side sends a FrameworkElement as an INativeHandleContract.
			   // GlobalViewCache turns it back into an element with
			   // FrameworkElementAdapters.ContractToViewAdapter, and the cast through object lets
			   // the element be returned as T.
			   return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract> ((System.AddIn.Contract.INativeHandleContract)_remoteObject.As_549344241<T>(), FrameworkElementAdapters.ContractToViewAdapter);
			 }
				 // Other types are unwrapped by the service library from whatever the remote side
				 // wrapped.
				 return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.As_549344241<T>());
		}
		
		
		public bool SimulationMode {
		 get {
			return _remoteObject.SimulationMode;
		 }
		 set { 
			_remoteObject.SimulationMode = value;
		 }
		}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsDeviceObject4, bool> SimulationModeChanged {
				get {
					// Each read asks the creator again for an adapter over the remote event
					// source. The cast through object gives the result the declared IEventSource
					// type.
					return  (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsDeviceObject4, System.Boolean>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceObject4,bool>(_remoteObject.SimulationModeChanged, _serviceLibrary);
			}}
		
		
		public bool Disable {
		 get {
			return _remoteObject.Disable;
		 }
		 set { 
			_remoteObject.Disable = value;
		 }
		}
		
		public bool InheritedDisable {
		 get {
			return _remoteObject.InheritedDisable;
		 }}
		
		public Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsDeviceObject3, bool> DisableChanged {
				get {
					// The sender type is ICdsDeviceObject3, as on the remote property, not
					// ICdsDeviceObject4.
					return  (Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICdsDeviceObject3, System.Boolean>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceObject3,bool>(_remoteObject.DisableChanged, _serviceLibrary);
			}}
        
		
		public bool IsCanBus {
		 get {
			return _remoteObject.IsCanBus;
		 }
		}
		
		public bool IsCanOpenManager {
		 get {
			return _remoteObject.IsCanOpenManager;
		 }
		}
		
		public System.Guid InstanceGuid {
		 get {
			return _remoteObject.InstanceGuid;
		 }
		}
		
		public bool IsGeneratedPipeElementValid() {
		  // Turns false once Destroy has run.
		  return _remoteObject != null;
		}
		
		public void Destroy() {
		    try {
		    	// A null handle or a failing Dispose is ignored, so the reference below is always
		    	// cleared.
		    	_handle.Dispose();
			} catch(Exception) {}
			_remoteObject = null;
		}
		
		~ICdsDeviceObject4GeneratedAdapter() {
			// This runs again when the adapter is collected, even after an explicit Destroy. Any
			// error from the repeated Dispose is caught.
			Destroy();
		}
	
}}
