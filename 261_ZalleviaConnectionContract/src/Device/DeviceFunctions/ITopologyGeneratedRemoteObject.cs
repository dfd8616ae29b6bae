/*
 * Serves ITopology calls on the side that owns the real object and turns each result into
 * something that can cross the boundary. Devices become generated remote objects, device arrays
 * become an IListContract, and a FrameworkElement topology becomes a native-handle contract
 * wrapper built on the element's dispatcher. ITopologyGeneratedAdapter on the other side reverses
 * each of these conversions.
 */
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    using System;
    using System.Linq;
    using System.AddIn.Contract;
    using System.AddIn.Contract.Automation;
    using System.AddIn.Pipeline;
    using System.Windows;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    
    [CLSCompliant(false)]
    public class ITopologyGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ITopology _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
    
        public ITopologyGeneratedRemoteObject(ITopology baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
    
        public object GetDeviceFromId_2036615660(Guid id)
        {
            return Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceFromId(id), _serviceLibrary);
        }

        public System.AddIn.Contract.IListContract<object> GetTopologyDevices_1406269629()
        {
            // The base result is cast to ITopologyDevice[] first. The converters run per item:
            // real devices become remote objects going out, and remote objects become adapters
            // coming back in.
            return CollectionAdapters.ToIListContract<Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice, object>((Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice[]) _baseObject.GetTopologyDevices(), realValue => _serviceLibrary.CreateRemoteObject<Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice>(realValue),
                generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyDevice>(generatedRemoteObject));
        }

        public object GetTopology_726830088<T>()
        {
            if (typeof(T) == typeof(System.Windows.FrameworkElement))
            {
                // A WPF element must be converted on its own thread, so ViewToContractAdapter runs
                // through Env.InvokeUi with the element's Dispatcher, inside the lambda given to
                // GlobalViewCache.
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>( (FrameworkElement)(object) _baseObject.GetTopology<T>(), c => new NativeHandleContractWrapper(
                    Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                // Any other T is wrapped by CreateRemoteObject, and the adapter side unwraps it
                // with the same T.
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.GetTopology<T>());
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null) { return; }
            try { lifetime.Unregister(this); }
            // This exception is thrown if the lifetime was not null but the object wasn't 
            // registered for lifetime service. Just ignore it in this case because 
            // the registration is only needed to terminate it.
            catch { }
            // This runs whether or not Unregister threw, and it invokes the non-public Cancel
            // method only if the lease's runtime type has one.
            var getLeaseMethodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            getLeaseMethodInfo?.Invoke(lifetime, null);
        }
    }
}
