/*
 * Exposes a real ICdsDeviceRepository across a System.AddIn pipeline as a ContractBase, under the
 * suffixed names that ICdsDeviceRepositoryGeneratedAdapter calls. Device lists and descriptions
 * are wrapped before they are returned. DeviceInfo passes unchanged. When the last lifetime token
 * is revoked, OnFinalRevoke detaches and cancels the remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceRepositoryGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// Every method forwards here. It is never cleared inside this class.
	/// </summary>
	private ICdsDeviceRepository _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


    public ICdsDeviceRepositoryGeneratedRemoteObject(ICdsDeviceRepository baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary must not be null, because it is dereferenced here.
        _uiDispatcher = serviceLibrary.DispatcherService;
	}

	
		
		public IListContract<object> GetAllDevices_1989393892(bool orderByNameAndVersion, int? filterType, string filterId, string filterVersion) {
		  // ToList copies the sequence once so it can back an IListContract. The delegates wrap
		  // each description on read and unwrap it on write.
		  return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.ICdsDeviceDescription, object>(_baseObject.GetAllDevices(orderByNameAndVersion, filterType, filterId, filterVersion).ToList(),  realValue => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.ICdsDeviceDescription>(generatedRemoteObject));
		}
		
		public object GetDeviceDescription_1286402922(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
		  // Wrapped by ICdsDeviceDescriptionObjectCreator0 and returned as object for the adapter
		  // to rebuild.
		  return Zallevia.CoDeSys.Contract.ICdsDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceDescription(id),  _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.DeviceInfo GetDeviceInfo_1962765313(Zallevia.CoDeSys.Contract.DeviceIdentification id) {
			return _baseObject.GetDeviceInfo(id);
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
          // Base revocation first. Then this object is removed as a sponsor of its own lease.
          base.OnFinalRevoke();
          var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
          // Without an ILease, nothing more is done.
          if (lease != null)
          {
            try
            {
              // Failures are swallowed so the Cancel step below is still reached.
              lease.Unregister(this);
            }
            catch
            {
              // ignored
            }
            // Reflection finds a non-public instance method named Cancel on the lease's runtime
            // type. The result is null if absent.
            var cancel = lease.GetType()
                              .GetMethods(System.Reflection.BindingFlags.Instance |
                                          System.Reflection.BindingFlags.NonPublic)
                              .FirstOrDefault(info => info.Name == "Cancel");
            // Invoked with no arguments only when found. Exceptions are not caught here.
            cancel?.Invoke(lease, null);
          }
        }
	
}}
