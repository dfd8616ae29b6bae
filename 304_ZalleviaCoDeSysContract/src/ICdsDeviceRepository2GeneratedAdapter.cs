/*
 * Implements ICdsDeviceRepository2 on the consuming side by forwarding to
 * ICdsDeviceRepository2GeneratedRemoteObject. Device descriptions and parameter sets are rebuilt
 * from their untyped remote form with the creator helpers, and device lists are wrapped as lists.
 * A ContractHandle keeps the remote object alive until Destroy, which the finalizer also runs.
 * After Destroy, every forwarding member throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceRepository2GeneratedAdapter : ICdsDeviceRepository2, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// Lifetime token on the remote object. It is null when no remote object was given.
	/// </summary>
	private ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private ICdsDeviceRepository2GeneratedRemoteObject _remoteObject;

    public ICdsDeviceRepository2GeneratedAdapter(ICdsDeviceRepository2GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      // A null remote object leaves the handle null, which Destroy tolerates by catching the
      // failed Dispose.
      _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
    }
	
		
		public Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet GetHostParameterSet(Zallevia.CoDeSys.Contract.DeviceIdentification id, int moduleType, int moduleInstance) {
		// ICdsParameterSetObjectCreator0 rebuilds the untyped result. The cast throws if the
		// creator returns another type.
		return (Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet) Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetHostParameterSet_232104933(id, moduleType, moduleInstance), _serviceLibrary);
		}
		
		public IEnumerable<Zallevia.CoDeSys.Contract.ICdsDeviceDescription> GetAllDevices(bool orderByNameAndVersion, int? filterType, string filterId, string filterVersion) {
		  // Items are unwrapped to ICdsDeviceDescription as they are read and wrapped again if
		  // written back.
		  return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(_remoteObject.GetAllDevices_1989393892(orderByNameAndVersion, filterType, filterId, filterVersion), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(adapter));
		}
		
		public Zallevia.CoDeSys.Contract.ICdsDeviceDescription GetDeviceDescription(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
		// Same pattern as the parameter set, with ICdsDeviceDescriptionObjectCreator0.
		return (Zallevia.CoDeSys.Contract.ICdsDeviceDescription) Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_1286402922(id), _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.DeviceInfo GetDeviceInfo(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
		  return _remoteObject.GetDeviceInfo_1962765313(id);
		}
		
        
		
		public System.Guid InstanceGuid {
		 get {
			return _remoteObject.InstanceGuid;
		 }
		}
		
		public bool IsGeneratedPipeElementValid() {
		  return _remoteObject != null;
		}
		
		public void Destroy() {
		    try {
		    	// Exceptions, including the one from a null handle, are swallowed so the field
		    	// below is always cleared.
		    	_handle.Dispose();
			} catch(Exception) {}
			_remoteObject = null;
		}
		
		~ICdsDeviceRepository2GeneratedAdapter() {
			// Runs Destroy again on collection, even after an explicit call. Errors from it are
			// caught.
			Destroy();
		}
	
}}
