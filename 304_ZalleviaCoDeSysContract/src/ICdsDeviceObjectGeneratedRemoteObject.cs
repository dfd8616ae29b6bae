/*
 * Wraps a local ICdsDeviceObject so it can be called across a contract boundary by
 * ICdsDeviceObjectGeneratedAdapter. Each suffixed method or property forwards to the base object.
 * Parameter-set results, interface lists and As<T> results become contract objects through
 * IResultObjectCreator1, CollectionAdapters or the ServiceTypeLibrary, while other values are
 * returned as they are. OnFinalRevoke runs after the last lifetime token is revoked and detaches
 * the object from its remoting lease.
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
    public class ICdsDeviceObjectGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The local device object that every call is forwarded to.
        /// </summary>
        private ICdsDeviceObject _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private IDispatcherService _uiDispatcher;

        public ICdsDeviceObjectGeneratedRemoteObject(ICdsDeviceObject baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

    #region Generated Methods
    public DeviceIdentification GetDeviceIdentification_944289148()
    {
        return _baseObject.GetDeviceIdentification(); // Generated Code
    }

    public DeviceInfo GetDeviceInfo_31229764()
    {
        return _baseObject.GetDeviceInfo(); // Generated Code
    }

    public string[] GetConnectorInterfaces_1612541542()
    {
        return _baseObject.GetConnectorInterfaces(); // Generated Code
    }

    public object GetHostParameterSet_1471994538(string connectorInterface)
    {
        // The base object's IResult is turned into a remote object and returned untyped, and the
        // adapter wraps it again.
        return IResultObjectCreator1.CreateGeneratedRemoteObject<ICdsParameterSet>(_baseObject.GetHostParameterSet(connectorInterface), _serviceLibrary); // Generated Code
    }

    public Result<DeviceIdentification[]> GetAllowOnlyDevices_2005676201(string connectorInterface, int? filterType, string filterId, string filterVersion)
    {
        return _baseObject.GetAllowOnlyDevices(connectorInterface, filterType, filterId, filterVersion); // Generated Code
    }

    /// <summary>
    /// Casting to ICdsObject binds FinishModification to the member declared on that interface.
    /// </summary>
    public void FinishModification_1699996386(bool commitChanges)
    {
        ((ICdsObject)_baseObject).FinishModification(commitChanges); // Generated Code
    }

    public IListContract<object> GetInterfaces_458138546(string filter)
    {
        // ToList enumerates the base sequence once, when the call is made, and the resulting list
        // is exposed as a contract with each string passed through CreateRemoteObject.
        return CollectionAdapters.ToIListContract<string, object>(_baseObject.GetInterfaces(filter).ToList(), realValue => _serviceLibrary.CreateRemoteObject<string>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)); // Generated Code
    }

    public bool Is_929312429<T>() where T : class
    {
        return _baseObject.Is<T>(); // Generated Code
    }

    public object As_549344241<T>() where T : class
    {
        // For FrameworkElement, the view is converted to a native handle contract on the element's
        // own dispatcher, since WPF elements are bound to their thread. It is wrapped and cached
        // in the global view cache. Every other result goes through CreateRemoteObject.
        if (typeof(T) == typeof(FrameworkElement))
            return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)_baseObject.As<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c)))); // Generated Code
        else
            return _serviceLibrary.CreateRemoteObject<T>(_baseObject.As<T>()); // Generated Code
    }

    public bool IsCanBus
    {
        get
        {
            return _baseObject.IsCanBus; // Generated Code
        }
    }

    public bool IsCanOpenManager
    {
        get
        {
            return _baseObject.IsCanOpenManager; // Generated Code
        }
    }

    public Guid InstanceGuid
    {
        get
        {
            return _baseObject.InstanceGuid; // Generated Code
        }
    }

    #endregion


        #region Generated Implementations
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Base cleanup runs first. A null lease ends the method, and an Unregister failure is
        /// swallowed so the following reflective step still runs.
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
            // Reflection finds a non-public instance method named Cancel on the lease's runtime
            // type, and it is invoked with no arguments only if it exists.
            var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethod != null) cancelMethod.Invoke(lease, null);
        }
        #endregion
    }
}
