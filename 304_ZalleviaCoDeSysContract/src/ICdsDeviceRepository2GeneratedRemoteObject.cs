/*
 * Exposes a real ICdsDeviceRepository2 across a System.AddIn pipeline as a ContractBase. The
 * methods carry the suffixed names that ICdsDeviceRepository2GeneratedAdapter calls. Device
 * descriptions, parameter sets and device lists are wrapped before they leave. DeviceInfo is
 * returned unchanged. Methods inherited from ICdsDeviceRepository are reached by casting the base
 * object. When the last lifetime token is revoked, OnFinalRevoke detaches and cancels the remoting
 * lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceRepository2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// Target of every call. IsGeneratedPipeElementValid tests it for null.
	/// </summary>
	private ICdsDeviceRepository2 _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


    public ICdsDeviceRepository2GeneratedRemoteObject(ICdsDeviceRepository2 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary must not be null, since it is dereferenced here.
        _uiDispatcher = serviceLibrary.DispatcherService;
	}

	
		
		public object GetHostParameterSet_232104933(Zallevia.CoDeSys.Contract.DeviceIdentification id, int moduleType, int moduleInstance) {
		  // The parameter set is wrapped by ICdsParameterSetObjectCreator0 and returned as object
		  // for the adapter to rebuild.
		  return Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetHostParameterSet(id, moduleType, moduleInstance),  _serviceLibrary);
		}
		
		public IListContract<object> GetAllDevices_1989393892(bool orderByNameAndVersion, int? filterType, string filterId, string filterVersion) {
		  // The device sequence is read through ICdsDeviceRepository and copied once by ToList.
		  // The IListContract then wraps each description when read and unwraps it when written.
		  return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsDeviceDescription, object>(((ICdsDeviceRepository)_baseObject).GetAllDevices(orderByNameAndVersion, filterType, filterId, filterVersion).ToList(),  realValue => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject));
		}
		
		public object GetDeviceDescription_1286402922(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
		  // The description is wrapped by ICdsDeviceDescriptionObjectCreator0 and returned
		  // untyped.
		  return Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(((ICdsDeviceRepository)_baseObject).GetDeviceDescription(id),  _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.DeviceInfo GetDeviceInfo_1962765313(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
			return ((ICdsDeviceRepository)_baseObject).GetDeviceInfo(id);
		}
		
        
		
		public  System.Guid InstanceGuid {
		 get {
			return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
		 }
		}
		
		public  bool IsGeneratedPipeElementValid() {
		  return _baseObject != null;
		}

        /// <summary>
        /// Eliminating lease errors
        /// </summary>
        protected override void OnFinalRevoke() {
          // Base revocation runs first. Then this object stops sponsoring its lease.
          base.OnFinalRevoke();
          var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
          // Nothing more happens if there is no ILease.
          if (lease != null)
          {
            try
            {
              // Failures are ignored so that the Cancel lookup still runs.
              lease.Unregister(this);
            }
            catch
            {
              // ignored
            }
            // Reflection finds a non-public instance method named Cancel on the lease's runtime
            // type. It is null if absent.
            var cancel = lease.GetType()
                              .GetMethods(System.Reflection.BindingFlags.Instance |
                                          System.Reflection.BindingFlags.NonPublic)
                              .FirstOrDefault(info => info.Name == "Cancel");
            // Called only when found, with no arguments and outside any try.
            cancel?.Invoke(lease, null);
          }
        }
	
}}
