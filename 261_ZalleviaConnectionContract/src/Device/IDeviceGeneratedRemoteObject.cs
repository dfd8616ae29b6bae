/*
 * Exposes a local IDevice as a System.AddIn ContractBase for IDeviceGeneratedAdapter to consume.
 * Device-function lists and single functions go out converted through the ServiceTypeLibrary, and
 * plain properties are returned as the base object gives them. When the last lifetime token is
 * revoked, OnFinalRevoke detaches the object from its remoting lease.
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
    public class IDeviceGeneratedRemoteObject: System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private Zallevia.Connection.Contract.Device.IDevice _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public IDeviceGeneratedRemoteObject(Zallevia.Connection.Contract.Device.IDevice baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.AddIn.Contract.IListContract<object> GetAllDeviceFunctions_1592293373()
        {
            // The local array is wrapped as a list contract. Items are converted to remote objects
            // on read and back to adapters on write.
            return Pipeline.CollectionAdapters.ToIListContract(_baseObject.GetAllDeviceFunctions(),realValue => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.IDeviceFunction>(generatedRemoteObject));
        }

        public object GetDeviceFunction_16560263<TFunction>() where TFunction : Zallevia.Connection.Contract.Device.IDeviceFunction
        {
            if(typeof(TFunction) ==  typeof(System.Windows.FrameworkElement))
            {
                return Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)(object)_baseObject.GetDeviceFunction<TFunction>(),c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher,() => Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            // The requested function is turned into a remote object for TFunction by the
            // ServiceTypeLibrary.
            return _serviceLibrary.CreateRemoteObject<TFunction>(_baseObject.GetDeviceFunction<TFunction>());
        }

        /// <summary>
        /// Name, Type, AdditionalInformation and ConnectionStrings are passed through without
        /// conversion, so their values must be able to cross the pipeline as they are.
        /// </summary>
        public string Name
        {
            get => _baseObject.Name;
        }

        public string Type
        {
            get => _baseObject.Type;
        }

        public System.Collections.Generic.KeyValuePair<System.String, System.String>[] AdditionalInformation
        {
            get => _baseObject.AdditionalInformation;
        }

        public Zallevia.Connection.Contract.Device.ConnectionString[] ConnectionStrings
        {
            get => _baseObject.ConnectionStrings;
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Called after the final token is revoked. Sponsor unregistration failures are ignored,
        /// and with no lease the method stops after the base call.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if(lease == null) return;
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            // Calls a non-public instance method named Cancel on the lease's runtime type if one
            // exists; otherwise it does nothing.
            var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }
        
    }
}
