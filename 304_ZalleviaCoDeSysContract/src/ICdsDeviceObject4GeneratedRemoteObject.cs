/*
 * Wraps a real ICdsDeviceObject4 in a ContractBase so its members can be called across a
 * System.AddIn pipeline. ICdsDeviceObject4GeneratedAdapter calls these suffixed methods and
 * properties, so a name change must be made on both sides. Plain values go back unchanged.
 * Parameter sets, interface lists, event sources and requested objects are wrapped first, through
 * the ServiceTypeLibrary, the creator helpers or GlobalViewCache. OnFinalRevoke runs after the
 * last lifetime token is revoked and detaches and cancels the remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.CoDeSys.Contract {
public class ICdsDeviceObject4GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {

	/// <summary>
	/// The object every member forwards to. Members inherited from older interfaces are reached by
	/// casting it to ICdsDeviceObject, ICdsDeviceObject2, ICdsDeviceObject3, ICdsObject or
	/// IBaseObject.
	/// </summary>
	private ICdsDeviceObject4 _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


    public ICdsDeviceObject4GeneratedRemoteObject(ICdsDeviceObject4 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        // serviceLibrary is dereferenced here, so it must not be null. baseObject is not checked.
        _uiDispatcher = serviceLibrary.DispatcherService;
	}

	
		
		public bool SetVariableUpdateBehavior_324756999(bool alwaysUpdateVariables, Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode mode) {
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
		  // Wrapped by IResultObjectCreator1 and returned as object. The adapter's
		  // GetHostParameterSet rebuilds it and casts it back to IResult of ICdsParameterSet.
		  return Zallevia.CoDeSys.Contract.IResultObjectCreator1.CreateGeneratedRemoteObject<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet>(((ICdsDeviceObject)_baseObject).GetHostParameterSet(connectorInterface),  _serviceLibrary);
		}
		
		public Zallevia.CoDeSys.Contract.Result<Zallevia.CoDeSys.Contract.DeviceIdentification[]> GetAllowOnlyDevices_2005676201(string connectorInterface, int? filterType, string filterId, string filterVersion) {
			return ((ICdsDeviceObject)_baseObject).GetAllowOnlyDevices(connectorInterface, filterType, filterId, filterVersion);
		}
		
		public void FinishModification_1699996386(bool commitChanges) {
			((ICdsObject)_baseObject).FinishModification(commitChanges);
		}
		
		public IListContract<object> GetInterfaces_458138546(string filter) {
		  // ToList copies the filtered strings once. The IListContract then wraps each item with
		  // CreateRemoteObject when read and unwraps it with CreateAdapterObject when written.
		  return CollectionAdapters.ToIListContract<string, object>(_baseObject.GetInterfaces(filter).ToList(),  realValue => _serviceLibrary.CreateRemoteObject<string>(realValue),  generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)); 
		}
		
		
		public bool Is_929312429<T> () where T: class {
			 return _baseObject.Is<T>();
		}
		public object As_549344241<T> () where T: class {
			 if (typeof(T) == typeof(System.Windows.FrameworkElement)) {
			   // For FrameworkElement, GlobalViewCache receives the element and a factory. The
			   // factory builds an INativeHandleContract with ViewToContractAdapter on the
			   // element's Dispatcher and wraps it in NativeHandleContractWrapper. The adapter's
			   // As reverses this with ContractToViewAdapter.
			   return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((System.Windows.FrameworkElement)(object)_baseObject.As<T>(), (c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c)))));
			 }
				 // Every other type is wrapped by the service library.
				 return _serviceLibrary.CreateRemoteObject<T>(_baseObject.As<T>());
		}
		
		
		public  bool SimulationMode {
		 get {
			return _baseObject.SimulationMode;
		 }
		 set {
			// Written straight to the base object. No change event is raised here; any
			// SimulationModeChanged notification comes from the base object.
			_baseObject.SimulationMode = value;
		 }
		}
		
		public  object SimulationModeChanged {
				get {
					// Each read builds a fresh wrapper through the creator, typed with
					// ICdsDeviceObject4 as sender and bool as argument.
					return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceObject4, bool>(_baseObject.SimulationModeChanged, _serviceLibrary);
				}
		}
        
		
		public  bool Disable {
		 get {
			return ((ICdsDeviceObject3)_baseObject).Disable;
		 }
		 set {
			((ICdsDeviceObject3)_baseObject).Disable = value;
		 }
		}
		
		public  bool InheritedDisable {
		  get {
			  return ((ICdsDeviceObject3)_baseObject).InheritedDisable;
		  }
		}
		
		public  object DisableChanged {
				get {
					// The event source is read through ICdsDeviceObject3 and keeps that interface
					// as its sender type.
					return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICdsDeviceObject3, bool>(((ICdsDeviceObject3)_baseObject).DisableChanged, _serviceLibrary);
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
		  // False only if a null object was passed to the constructor, since nothing here clears
		  // the field.
		  return _baseObject != null;
		}

        /// <summary>
        /// Eliminating lease errors
        /// </summary>
        protected override void OnFinalRevoke() {
          // Base revocation first, then this object is unregistered as a sponsor of its own lease.
          base.OnFinalRevoke();
          // A null or non-ILease lifetime service skips the rest.
          var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
          if (lease != null)
          {
            try
            {
              // Errors from Unregister are swallowed so the Cancel step still runs.
              lease.Unregister(this);
            }
            catch
            {
              // ignored
            }
            // Finds a non-public instance method named Cancel on the lease's runtime type by
            // reflection. If there is none, the result is null.
            var cancel = lease.GetType()
                              .GetMethods(System.Reflection.BindingFlags.Instance |
                                          System.Reflection.BindingFlags.NonPublic)
                              .FirstOrDefault(info => info.Name == "Cancel");
            // Skipped when no such method was found. Called with no arguments and without a try,
            // so an exception from it propagates.
            cancel?.Invoke(lease, null);
          }
        }
	
}}
