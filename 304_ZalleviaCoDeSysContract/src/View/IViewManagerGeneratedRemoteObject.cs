/*
 * Serves an IViewManager across the add-in pipeline as a ContractBase. GetViews_1538612584 returns
 * the views of type T as an IListContract whose items become remote objects through
 * ServiceTypeLibrary. GetView_700968402 returns one view, either as a native-handle contract for a
 * WPF element or as a remote object. ViewCount and InstanceGuid read the held manager, and
 * OnFinalRevoke releases the remoting lease after the last lifetime token is revoked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IViewManagerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IViewManager _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        

        public IViewManagerGeneratedRemoteObject(IViewManager baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
            
        }
        
        
        public IListContract<object> GetViews_1538612584<T>()
            where T : class, ICdsView
        {
            // ToList takes a snapshot of the views at call time, so views added to the manager
            // later do not appear in the returned contract.
            return CollectionAdapters.ToIListContract<T, object>(this._baseObject.GetViews<T>().ToList(), 
                realValue =>
                    (object)_serviceLibrary.CreateRemoteObject<T>(realValue), 
                generatedRemoteObject =>
                    _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject)
                );
        }


        public object GetView_700968402<T>(Guid instanceGuid)
            where T : class, ICdsView
        {
            // For a T equal to FrameworkElement, the view is cast to FrameworkElement. The
            // delegate given to the global view cache builds a NativeHandleContractWrapper from
            // FrameworkElementAdapters.ViewToContractAdapter, run through Env.InvokeUi with the
            // element's own Dispatcher. Any other T gets a remote object from CreateRemoteObject.
            if (typeof(T) == typeof(FrameworkElement))
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)_baseObject.GetView<T>(instanceGuid), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            else
                return _serviceLibrary.CreateRemoteObject<T>(this._baseObject.GetView<T>(instanceGuid));
        }


        public int ViewCount
        {
            get
            {
                return this._baseObject.ViewCount;
            }
        }

        public Guid InstanceGuid
        {
            get
            {
                return (this._baseObject as Zallevia.CoDeSys.Contract.IBaseObject).InstanceGuid;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {

            base.OnFinalRevoke();            
            
            ILease lease = (ILease)(this.GetLifetimeService());
            if (lease == null)
                return;
            try
            {
                // Exceptions from Unregister are swallowed so that the reflective cancel still
                // runs.
                lease.Unregister(this);
            }
            catch
            {
            }
            MethodInfo methodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
        
    }
}
