/*
 * Publishes an ICast across the pipeline. ICastGeneratedAdapter calls the numbered methods, which
 * run the query on the wrapped ICast and convert each result into a contract object.
 * GetInterfaces_1888194925 copies the sequence into a list before wrapping it, and Is_1121377807
 * returns a plain bool. As_1531181156 yields a native handle contract for a FrameworkElement or a
 * generated remote object for any other T. OnFinalRevoke releases the remoting lease once no
 * lifetime tokens remain.
 */
using Zallevia.Common.Contract;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract
{
    public class ICastGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICast _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICastGeneratedRemoteObject(ICast baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.AddIn.Contract.IListContract<object> GetInterfaces_1888194925(string filter)
        {
            // ToList enumerates the result exactly once, here, so the contract wraps a fixed list.
            // Outgoing items use CreateRemoteObject<string>, and items set from the other side use
            // CreateAdapterObject<string>.
            return CollectionAdapters.ToIListContract<string, object>(System.Linq.Enumerable.ToList(_baseObject.GetInterfaces(filter)), realValue => (object)_serviceLibrary.CreateRemoteObject<string>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject));
        }

        public bool Is_1121377807<T>()
            where T : class
        {
            return _baseObject.Is<T>();
        }

        public object As_1531181156<T>()
            where T : class
        {
            // A FrameworkElement result goes to GetCachedViewToContract with a factory. The
            // factory hands the element's Dispatcher to Env.InvokeUi together with the
            // FrameworkElementAdapters.ViewToContractAdapter call and wraps the resulting contract
            // in NativeHandleContractWrapper.
            if (typeof(T) == typeof(global::System.Windows.FrameworkElement)) return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((global::System.Windows.FrameworkElement)(object)_baseObject.As<T>(), c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
            return _serviceLibrary.CreateRemoteObject<T>(_baseObject.As<T>());
        }

        public bool IsGeneratedPipeElementValid()
        {
            return null != _baseObject;
        }
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (null == lease)
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch
            {
            }
            System.Reflection.MethodInfo methodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
    }
}
#pragma warning restore 1591
