/*
 * Wraps a real ICdsDeviceObject3 in a ContractBase so its members can be reached across a
 * System.AddIn pipeline. Each member forwards to the wrapped object. Plain values such as bool,
 * Guid, string arrays and DeviceInfo are returned as they are. Results that carry objects are
 * first wrapped, through the ServiceTypeLibrary or the creator helpers, and returned as object or
 * IListContract. When the last lifetime token on this contract is revoked, OnFinalRevoke detaches
 * and cancels its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceObject3GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// The object every member forwards to. IsGeneratedPipeElementValid reports whether it is set.
	/// </summary>
	private ICdsDeviceObject3 _baseObject;
	/// <summary>
	/// Wraps results and list items for the trip across the pipeline and unwraps values written
	/// back.
	/// </summary>
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


    public ICdsDeviceObject3GeneratedRemoteObject(ICdsDeviceObject3 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary is dereferenced here, so it must not be null. baseObject is stored
        // without a check.
        _uiDispatcher = serviceLibrary.DispatcherService;
	}

	
		
		public bool SetVariableUpdateBehavior_324756999(bool alwaysUpdateVariables, Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode mode) {
			// The call goes through the ICdsDeviceObject2 view of the same object, so the cast
			// must succeed at run time.
			return ((ICdsDeviceObject2)_baseObject).SetVariableUpdateBehavior(alwaysUpdateVariables, mode);
		}
		
		public Zallevia.CoDeSys.Contract.DeviceIdentification GetDeviceIdentification_944289148() {
			return ((ICdsDeviceObject)_baseObject).GetDeviceIdentification();
		}
		
		public Zallevia.CoDeSys.Contract.DeviceInfo GetDeviceInfo_31229764() {
			return ((ICdsDeviceObject)_baseObject).GetDeviceInfo();
		}
		
		public string[] GetConnectorInterfaces_1612541542() {
			return ((ICdsDeviceObject)_baseObject).GetConnectorInterfaces();
		}
		
		public object GetHostParameterSet_1471994538(string connectorInterface) {
		  // The IResult from the base object is wrapped by IResultObjectCreator1 and returned
		  // untyped. An adapter rebuilds it with the matching CreateGeneratedAdapter call.
		  return Zallevia.CoDeSys.Contract.IResultObjectCreator1.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet>(((ICdsDeviceObject)_baseObject).GetHostParameterSet(connectorInterface),  _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification[]> GetAllowOnlyDevices_2005676201(string connectorInterface, int? filterType, string filterId, string filterVersion) {
			return ((ICdsDeviceObject)_baseObject).GetAllowOnlyDevices(connectorInterface, filterType, filterId, filterVersion);
		}
		
		public void FinishModification_1699996386(bool commitChanges) {
			((ICdsObject)_baseObject).FinishModification(commitChanges);
		}
		
		public IListContract<object> GetInterfaces_458138546(string filter) {
		  // ToList materializes the filtered sequence once so it can back an IListContract. The
		  // first delegate wraps each string on the way out, and the second unwraps items written
		  // back in.
		  return CollectionAdapters.ToIListContract<string, object>(_baseObject.GetInterfaces(filter).ToList(),  realValue => _serviceLibrary.CreateRemoteObject<string>(realValue),  generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)); 
		}
		
		
		public bool Is_929312429<T> () where T: class {
			 return _baseObject.Is<T>();
		}
		public object As_549344241<T> () where T: class {
			 // A FrameworkElement is not wrapped as an object. It is passed to GlobalViewCache
			 // with a factory that runs FrameworkElementAdapters.ViewToContractAdapter on the
			 // element's own Dispatcher through Env.InvokeUi, then wraps the resulting
			 // INativeHandleContract in NativeHandleContractWrapper.
			 if (typeof(T) == typeof(System.Windows.FrameworkElement)) {
			   return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((System.Windows.FrameworkElement)(object)_baseObject.As<T>(), (c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c)))));
			 }
				 // Any other requested type is wrapped for the pipeline by the service library.
				 return _serviceLibrary.CreateRemoteObject<T>(_baseObject.As<T>());
		}
		
		
		public  bool Disable {
		 get {
			return _baseObject.Disable;
		 }
		 set {
			_baseObject.Disable = value;
		 }
		}
		
		public  bool InheritedDisable {
		  get {
			  return _baseObject.InheritedDisable;
		  }
		}
		
		public  object DisableChanged {
				get {
					// Each read calls the creator again to wrap the event source, with
					// ICdsDeviceObject3 as sender type and bool as argument type.
					return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceObject3, bool>(_baseObject.DisableChanged, _serviceLibrary);
				}
		}
        
		
		public  bool IsCanBus {
		 get {
			return ((ICdsDeviceObject)_baseObject).IsCanBus;
		 }
		}
		
		public  bool IsCanOpenManager {
		 get {
			return ((ICdsDeviceObject)_baseObject).IsCanOpenManager;
		 }
		}
		
		public  System.Guid InstanceGuid {
		 get {
			return ((Zallevia.CoDeSys.Contract.IBaseObject)_baseObject).InstanceGuid;
		 }
		}
		
		public  bool IsGeneratedPipeElementValid() {
		  // Nothing in this class clears the field after construction, so this is false only when
		  // a null object was passed in.
		  return _baseObject != null;
		}

        /// <summary>
        /// Eliminating lease errors
        /// </summary>
        protected override void OnFinalRevoke() {
          // The base revocation runs first. After it, this object is removed as a sponsor of its
          // own remoting lease.
          base.OnFinalRevoke();
          // If GetLifetimeService returns null or something that is not an ILease, nothing more is
          // done.
          var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
          if (lease != null)
          {
            try
            {
              // Any failure here is swallowed, so the Cancel lookup below still runs.
              lease.Unregister(this);
            }
            catch
            {
              // ignored
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type by
            // reflection. If there is none, FirstOrDefault yields null and the call below is
            // skipped.
            var cancel = lease.GetType()
                              .GetMethods(System.Reflection.BindingFlags.Instance |
                                          System.Reflection.BindingFlags.NonPublic)
                              .FirstOrDefault(info => info.Name == "Cancel");
            // Called with no arguments and outside the try above, so an exception from it leaves
            // OnFinalRevoke.
            cancel?.Invoke(lease, null);
          }
        }
	
}}
