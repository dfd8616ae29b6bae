/*
 * Implements ICdsDeviceRepository on the consuming side by forwarding each call to
 * ICdsDeviceRepositoryGeneratedRemoteObject. Descriptions are rebuilt with
 * ICdsDeviceDescriptionObjectCreator0, and device lists are wrapped as lists. A ContractHandle
 * holds a lifetime token until Destroy runs, either explicitly or from the finalizer. After that,
 * forwarding members throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceRepositoryGeneratedAdapter : ICdsDeviceRepository, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// Null when the constructor got a null remote object.
	/// </summary>
	private ContractHandle _handle;
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private ICdsDeviceRepositoryGeneratedRemoteObject _remoteObject;

    public ICdsDeviceRepositoryGeneratedAdapter(ICdsDeviceRepositoryGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = (remoteObject != null) ? new ContractHandle(remoteObject) : null;
    }
	
		
		public IEnumerable<Zallevia.CoDeSys.Contract.ICdsDeviceDescription> GetAllDevices(bool orderByNameAndVersion, int? filterType, string filterId, string filterVersion) {
		  // ToIList unwraps each item to ICdsDeviceDescription as it is read and wraps it back
		  // with CreateRemoteObject when written.
		  return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(_remoteObject.GetAllDevices_1989393892(orderByNameAndVersion, filterType, filterId, filterVersion), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(adapter));
		}
		
		public Zallevia.CoDeSys.Contract.ICdsDeviceDescription GetDeviceDescription(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
		// The cast throws if the creator returns something other than ICdsDeviceDescription.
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
		    	// A null handle or a failing Dispose is caught, so the field below is always
		    	// cleared.
		    	_handle.Dispose();
			} catch(Exception) {}
			_remoteObject = null;
		}
		
		~ICdsDeviceRepositoryGeneratedAdapter() {
			// Destroy can run twice, once explicitly and once here on collection. Errors from the
			// second run are caught.
			Destroy();
		}
	
}}
