/*
 * Wraps a local ICdsDeviceObject2 so that the matching adapter can call it across a contract
 * boundary. Each suffixed method or property forwards to the base object, and results that cannot
 * be returned as they are become contract objects through the ServiceTypeLibrary. Several members
 * first cast the base object to ICdsDeviceObject, ICdsObject or IBaseObject to reach members
 * declared on those interfaces. OnFinalRevoke runs after the last lifetime token is revoked and
 * detaches this object from its remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Xml.Serialization;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Generated Code")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1503:CurlyBracketsMustNotBeOmitted", Justification = "itentional remote behavior depending on certain exception types")]
    public class ICdsDeviceObject2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The local object every call is forwarded to; IsGeneratedPipeElementValid reports whether
        /// it is set.
        /// </summary>
        private ICdsDeviceObject2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private IDispatcherService _uiDispatcher;

        public ICdsDeviceObject2GeneratedRemoteObject(ICdsDeviceObject2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

    #region Generated Methods
    public bool SetVariableUpdateBehavior_324756999(bool alwaysUpdateVariables, CdsAlwaysMappingMode mode)
    {
        return _baseObject.SetVariableUpdateBehavior(alwaysUpdateVariables, mode); // Generated Code
    }

    public DeviceIdentification GetDeviceIdentification_944289148()
    {
        // The cast binds the call to the member declared on ICdsDeviceObject, which also reaches
        // an explicit interface implementation in the base object.
        return ((ICdsDeviceObject)_baseObject).GetDeviceIdentification(); // Generated Code
    }

    public DeviceInfo GetDeviceInfo_31229764()
    {
        return ((ICdsDeviceObject)_baseObject).GetDeviceInfo(); // Generated Code
    }

    public string[] GetConnectorInterfaces_1612541542()
    {
        return ((ICdsDeviceObject)_baseObject).GetConnectorInterfaces(); // Generated Code
    }

    public object GetHostParameterSet_1471994538(string connectorInterface)
    {
        // The IResult is wrapped as a remote object and returned as object; the adapter side wraps
        // it again as an IResult.
        return IResultObjectCreator1.CreateGeneratedRemoteObject<ICdsParameterSet>(((ICdsDeviceObject)_baseObject).GetHostParameterSet(connectorInterface), _serviceLibrary); // Generated Code
    }

    public Result<DeviceIdentification[]> GetAllowOnlyDevices_2005676201(string connectorInterface, int? filterType, string filterId, string filterVersion)
    {
        return ((ICdsDeviceObject)_baseObject).GetAllowOnlyDevices(connectorInterface, filterType, filterId, filterVersion); // Generated Code
    }

    public void FinishModification_1699996386(bool commitChanges)
    {
        ((ICdsObject)_baseObject).FinishModification(commitChanges); // Generated Code
    }

    public IListContract<object> GetInterfaces_458138546(string filter)
    {
        // ToList enumerates the base sequence once, at call time, so the caller sees a snapshot.
        // Each string passes through CreateRemoteObject.
        return CollectionAdapters.ToIListContract<string, object>(_baseObject.GetInterfaces(filter).ToList(), realValue => _serviceLibrary.CreateRemoteObject<string>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)); // Generated Code
    }

    public bool Is_929312429<T>() where T : class
    {
        return _baseObject.Is<T>(); // Generated Code
    }

    /// <summary>
    /// For FrameworkElement, the view is turned into a native handle contract via Env.InvokeUi on
    /// the element's own dispatcher, because WPF elements may only be touched on their thread. The
    /// contract is then wrapped and cached in the global view cache. Other results go through
    /// CreateRemoteObject.
    /// </summary>
    public object As_549344241<T>() where T : class
    {
        if (typeof(T) == typeof(FrameworkElement))
            return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)_baseObject.As<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c)))); // Generated Code
        else
            return _serviceLibrary.CreateRemoteObject<T>(_baseObject.As<T>()); // Generated Code
    }

    public bool IsCanBus
    {
        get
        {
            return ((ICdsDeviceObject)_baseObject).IsCanBus; // Generated Code
        }
    }

    public bool IsCanOpenManager
    {
        get
        {
            return ((ICdsDeviceObject)_baseObject).IsCanOpenManager; // Generated Code
        }
    }

    public Guid InstanceGuid
    {
        get
        {
            return ((IBaseObject)_baseObject).InstanceGuid; // Generated Code
        }
    }

    #endregion


        #region Generated Implementations
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Base cleanup comes first. Without a lease there is nothing more to do, and an Unregister
        /// failure is swallowed so the reflective Cancel still runs.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = (ILease)GetLifetimeService();
            if (lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Invokes a non-public instance method named Cancel on the lease, found by reflection,
            // only if its runtime type has one.
            var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethod != null) cancelMethod.Invoke(lease, null);
        }
        #endregion
    }
}
