/*
 * Presents a remote ICdsDeviceObject2GeneratedRemoteObject to local code as an ICdsDeviceObject2.
 * Each member forwards to the matching suffixed method or property on the remote object. Results
 * that cross the boundary as plain objects or contracts are turned back into local types through
 * the ServiceTypeLibrary. The ContractHandle taken in the constructor holds the remote side until
 * Destroy disposes it and clears the reference; after that, IsGeneratedPipeElementValid reports
 * false.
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
    public class ICdsDeviceObject2GeneratedAdapter : ICdsDeviceObject2, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token on the remote object; it is null when the adapter was built around null.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceObject2GeneratedRemoteObject _remoteObject;

        public ICdsDeviceObject2GeneratedAdapter(ICdsDeviceObject2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Acquiring the handle here keeps the remote object from being revoked while this
            // adapter holds it.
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
        // The remote side returns the result as a plain object, and IResultObjectCreator1 wraps it
        // back into an IResult<ICdsParameterSet>.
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
        // Exposes the remote list contract as an IList<string>. Elements are converted through
        // CreateAdapterObject when read and through CreateRemoteObject when written.
        return CollectionAdapters.ToIList<object, string>(_remoteObject.GetInterfaces_458138546(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<string>(adapter)); // Generated Code
    }

    public bool Is<T>() where T : class
    {
        return _remoteObject.Is_929312429<T>(); // Generated Code
    }

    /// <summary>
    /// FrameworkElement is special-cased: the remote side returns a native handle contract, which
    /// the global view cache turns into a view. Every other type goes through CreateAdapterObject.
    /// </summary>
    public T As<T>() where T : class
    {
        if (typeof(T) == typeof(FrameworkElement))
            return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>((INativeHandleContract)_remoteObject.As_549344241<T>(), FrameworkElementAdapters.ContractToViewAdapter); // Generated Code
        else
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.As_549344241<T>()); // Generated Code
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
        /// If the handle is null or disposing it fails, the exception is swallowed, so the
        /// reference is still cleared.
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
        /// Releases the lifetime token even when Destroy was never called explicitly.
        /// </summary>
        ~ICdsDeviceObject2GeneratedAdapter()
        {
            Destroy();
        }
        #endregion
    }
}
