/*
 * Presents a remote ICdsDeviceObject3GeneratedRemoteObject to local code as an ICdsDeviceObject3.
 * Every member forwards to the matching suffixed method or property of the remote object. Results
 * passed as contracts are converted back through the ServiceTypeLibrary or the result and
 * event-source creators. Compared with the ICdsDeviceObject2 adapter, it adds the Disable state
 * and its change event. A ContractHandle keeps the remote object alive until Destroy, called
 * directly or from the finalizer, disposes the handle and nulls the reference.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Contract.Automation;
using System.AddIn.Pipeline;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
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
    public class ICdsDeviceObject3GeneratedAdapter : ICdsDeviceObject3, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token for the remote object, or null when constructed with a null remote
        /// object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceObject3GeneratedRemoteObject _remoteObject;

        public ICdsDeviceObject3GeneratedAdapter(ICdsDeviceObject3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Taking the handle here keeps the remote object from being revoked for as long as
            // this adapter holds it.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

    #region Generated Methods
    public bool SetVariableUpdateBehavior(bool alwaysUpdateVariables, CdsAlwaysMappingMode mode)
    {
        return _remoteObject.SetVariableUpdateBehavior_324756999(alwaysUpdateVariables, mode); // Generated Code
    }

    public DeviceIdentification GetDeviceIdentification()
    {
        return _remoteObject.GetDeviceIdentification_944289148(); // Generated Code
    }

    public DeviceInfo GetDeviceInfo()
    {
        return _remoteObject.GetDeviceInfo_31229764(); // Generated Code
    }

    public string[] GetConnectorInterfaces()
    {
        return _remoteObject.GetConnectorInterfaces_1612541542(); // Generated Code
    }

    public IResult<ICdsParameterSet> GetHostParameterSet(string connectorInterface)
    {
        // The remote method returns an untyped object, which IResultObjectCreator1 wraps into an
        // IResult<ICdsParameterSet> again.
        return (IResult<ICdsParameterSet>)IResultObjectCreator1.CreateGeneratedAdapter<ICdsParameterSet>(_remoteObject.GetHostParameterSet_1471994538(connectorInterface), _serviceLibrary); // Generated Code
    }

    public Result<DeviceIdentification[]> GetAllowOnlyDevices(string connectorInterface, int? filterType, string filterId, string filterVersion)
    {
        return _remoteObject.GetAllowOnlyDevices_2005676201(connectorInterface, filterType, filterId, filterVersion); // Generated Code
    }

    public void FinishModification(bool commitChanges)
    {
        _remoteObject.FinishModification_1699996386(commitChanges); // Generated Code
    }

    public IEnumerable<string> GetInterfaces(string filter)
    {
        // Wraps the remote list contract as an IList<string>, converting elements with
        // CreateAdapterObject on read and CreateRemoteObject on write.
        return CollectionAdapters.ToIList<object, string>(_remoteObject.GetInterfaces_458138546(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<string>(adapter)); // Generated Code
    }

    public bool Is<T>() where T : class
    {
        return _remoteObject.Is_929312429<T>(); // Generated Code
    }

    public T As<T>() where T : class
    {
        // A FrameworkElement comes back as a native handle contract and is turned into a view
        // through the global view cache. Any other T is converted by CreateAdapterObject.
        if (typeof(T) == typeof(FrameworkElement))
            return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>((INativeHandleContract)_remoteObject.As_549344241<T>(), FrameworkElementAdapters.ContractToViewAdapter); // Generated Code
        else
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.As_549344241<T>()); // Generated Code
    }

    /// <summary>
    /// Reads and writes go straight through to the remote object, so each access is a
    /// cross-boundary call.
    /// </summary>
    public bool Disable
    {
        get
        {
            return _remoteObject.Disable; // Generated Code
        }
        set
        {
            _remoteObject.Disable = value; // Generated Code
        }
    }

    public bool InheritedDisable
    {
        get
        {
            return _remoteObject.InheritedDisable; // Generated Code
        }
    }

    public IEventSource<ICdsDeviceObject3, bool> DisableChanged
    {
        get
        {
            // The remote event source is wrapped in a local IEventSource adapter through
            // IEventSourceObjectCreator2 on every read of this property.
            return (IEventSource<ICdsDeviceObject3, bool>)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICdsDeviceObject3, bool>(_remoteObject.DisableChanged, _serviceLibrary); // Generated Code
        }
    }

    public bool IsCanBus
    {
        get
        {
            return _remoteObject.IsCanBus; // Generated Code
        }
    }

    public bool IsCanOpenManager
    {
        get
        {
            return _remoteObject.IsCanOpenManager; // Generated Code
        }
    }

    public Guid InstanceGuid
    {
        get
        {
            return _remoteObject.InstanceGuid; // Generated Code
        }
    }

    #endregion


        #region Generated Implementations
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// A null handle or a failing Dispose throws an exception that is swallowed here, so the
        /// remote reference is cleared in every case.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Ensures the lifetime token is released even if Destroy is never called.
        /// </summary>
        ~ICdsDeviceObject3GeneratedAdapter()
        {
            Destroy();
        }
        #endregion
    }
}
