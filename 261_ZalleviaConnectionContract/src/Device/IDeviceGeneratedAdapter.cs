/*
 * Presents an IDeviceGeneratedRemoteObject as a plain IDevice by forwarding each call to it.
 * Returned device functions are wrapped through the ServiceTypeLibrary, while plain properties
 * pass straight through. The remote object is kept alive by a ContractHandle until Destroy or
 * finalization. Unlike IDevice2GeneratedAdapter, it exposes no events.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.Device
{
    public class IDeviceGeneratedAdapter: Zallevia.Connection.Contract.Device.IDevice, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceGeneratedRemoteObject _remoteObject;

        public IDeviceGeneratedAdapter(IDeviceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object yields no handle and an adapter that reports itself invalid.
            _handle = remoteObject != null ? new Pipeline.ContractHandle(remoteObject) : null;
        }

        public Zallevia.Connection.Contract.Device.IDeviceFunction[] GetAllDeviceFunctions()
        {
            // The contract list gets converters in both directions, so items read become
            // IDeviceFunction adapters and items written become remote objects.
            var returnValue = Pipeline.CollectionAdapters.ToIList(_remoteObject.GetAllDeviceFunctions_1592293373(), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(adapter));
            // The array is a copy taken now. If the remote call produced no list, the result is
            // null rather than an empty array.
            return (returnValue != null) ? returnValue.ToArray() : null;
        }

        public TFunction GetDeviceFunction<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction
        {
            if(typeof(TFunction) ==  typeof(System.Windows.FrameworkElement))
            {
                return (TFunction)(object)Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetDeviceFunction_16560263<TFunction>(),Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            return _serviceLibrary.CreateAdapterObject<TFunction>(_remoteObject.GetDeviceFunction_16560263<TFunction>());
        }

        /// <summary>
        /// These properties are forwarded unchanged on every read and throw once Destroy has
        /// cleared _remoteObject.
        /// </summary>
        public string Name
        {
            get => _remoteObject.Name;
        }

        public string Type
        {
            get => _remoteObject.Type;
        }

        public System.Collections.Generic.KeyValuePair<System.String, System.String>[] AdditionalInformation
        {
            get => _remoteObject.AdditionalInformation;
        }

        public Zallevia.Connection.Contract.Device.ConnectionString[] ConnectionStrings
        {
            get => _remoteObject.ConnectionStrings;
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }


        /// <summary>
        /// The catch covers both a handle that was never created and a failing disposal.
        /// _remoteObject is cleared either way.
        /// </summary>
        public void Destroy()
        {
            try
            {
               _handle.Dispose();
            }
            catch (System.Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer calls Destroy, releasing the lifetime token even without an explicit call.
        /// </summary>
        ~IDeviceGeneratedAdapter()
        {
            Destroy();
        }


        
    }
}
