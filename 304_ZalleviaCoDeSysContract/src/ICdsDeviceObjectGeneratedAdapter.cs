/*
 * Presents a remote ICdsDeviceObjectGeneratedRemoteObject to local code as an ICdsDeviceObject.
 * Each member calls the matching suffixed method or property on the remote object. Parameter-set
 * results, interface lists and As<T> results are converted back into local types through
 * IResultObjectCreator1, CollectionAdapters or the ServiceTypeLibrary. The ContractHandle acquired
 * at construction keeps the remote object alive. Destroy, run directly or by the finalizer,
 * releases that handle and drops the reference.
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
    public class ICdsDeviceObjectGeneratedAdapter : ICdsDeviceObject, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token on the remote object; it stays null if the adapter wraps null.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private ICdsDeviceObjectGeneratedRemoteObject _remoteObject;

        public ICdsDeviceObjectGeneratedAdapter(ICdsDeviceObjectGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Keeps the remote object from being revoked while this adapter is alive.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

    #region Generated Methods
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
        // The remote result arrives as object and is wrapped back into an
        // IResult<ICdsParameterSet>.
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
        // Returns an IList<string> view over the remote list contract; elements are converted on
        // each read and write.
        return CollectionAdapters.ToIList<object, string>(_remoteObject.GetInterfaces_458138546(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<string>(adapter)); // Generated Code
    }

    public bool Is<T>() where T : class
    {
        return _remoteObject.Is_929312429<T>(); // Generated Code
    }

    public T As<T>() where T : class
    {
        // FrameworkElement results travel as native handle contracts and become views through the
        // global view cache, and every other type goes through CreateAdapterObject.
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
        /// An exception from disposing the handle, including one caused by a null handle, is
        /// swallowed so the reference is still cleared.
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
        /// Releases the lifetime token even without an explicit call to Destroy.
        /// </summary>
        ~ICdsDeviceObjectGeneratedAdapter()
        {
            Destroy();
        }
        #endregion
    }
}
