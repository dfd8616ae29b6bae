/*
 * Serves an IWorkspace across the add-in pipeline as a ContractBase, forwarding each member to the
 * held workspace. View members go through the workspace's IViewManager interface, and InstanceGuid
 * and ContentViewGuid go through IBaseObject and IContentViewReference. The remaining Guid, array
 * and flag properties go straight to IWorkspace, and the array setters store copies. OnFinalRevoke
 * unregisters the object from its remoting lease and cancels the lease once the last lifetime
 * token is revoked.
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
    public class IWorkspaceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IWorkspace _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        

        /// <summary>
        /// Reads serviceLibrary.DispatcherService, so serviceLibrary must not be null. A null
        /// workspace is accepted and only reported by IsGeneratedPipeElementValid.
        /// </summary>
        public IWorkspaceGeneratedRemoteObject(IWorkspace baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
            
        }
        
        
        public IListContract<object> GetViews_1538612584<T>()
            where T : class, ICdsView
        {
            // The explicit cast throws InvalidCastException if the workspace lacks IViewManager.
            // ToList then fixes the set of views at call time, before each view becomes a remote
            // object.
            return CollectionAdapters.ToIListContract<T, object>(((IViewManager)this._baseObject).GetViews<T>().ToList(), 
                realValue =>
                    (object)_serviceLibrary.CreateRemoteObject<T>(realValue), 
                generatedRemoteObject =>
                    _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject)
                );
        }


        public object GetView_700968402<T>(Guid instanceGuid)
            where T : class, ICdsView
        {
            // A T of exactly FrameworkElement gets a NativeHandleContractWrapper built by
            // FrameworkElementAdapters.ViewToContractAdapter, run via Env.InvokeUi on the
            // element's Dispatcher and passed through the global view cache. Other types get a
            // remote object from CreateRemoteObject.
            if (typeof(T) == typeof(FrameworkElement))
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<FrameworkElement, NativeHandleContractWrapper>((FrameworkElement)(object)((IViewManager)this._baseObject).GetView<T>(instanceGuid), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            else
                return _serviceLibrary.CreateRemoteObject<T>(((IViewManager)this._baseObject).GetView<T>(instanceGuid));
        }


        public Guid ToolbarViewGuid
        {
            get
            {
                return _baseObject.ToolbarViewGuid;
            }
        }

        public Guid NavigatorViewGuid
        {
            get
            {
                return _baseObject.NavigatorViewGuid;
            }
        }

        public Guid ToolInstanceId
        {
            get
            {
                return _baseObject.ToolInstanceId;
            }
        }

        public Guid RootObjectGuid
        {
            get
            {
                return _baseObject.RootObjectGuid;
            }
            set
            {
                _baseObject.RootObjectGuid = value;
            }
        }

        public Guid[] ObjectsToShow
        {
            get
            {
                    // Unlike the setter, the getter returns the workspace's array without copying.
                    return _baseObject.ObjectsToShow;
            }
            set
            {
                    // A ToArray copy keeps the stored array separate from the one passed in. For
                    // example, changing an element of the caller's array afterwards does not
                    // change the array given to the workspace. Null stays null.
                    _baseObject.ObjectsToShow = value == null ? null : value.ToArray();
            }
        }

        public Guid[] ObjectsToHide
        {
            get
            {
                    return _baseObject.ObjectsToHide;
            }
            set
            {
                    _baseObject.ObjectsToHide = value == null ? null : value.ToArray();
            }
        }

        public bool IsVisible
        {
            get
            {
                return _baseObject.IsVisible;
            }
            set
            {
                _baseObject.IsVisible = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _baseObject.IsEnabled;
            }
            set
            {
                _baseObject.IsEnabled = value;
            }
        }

        public int ViewCount
        {
            get
            {
                return ((IViewManager)this._baseObject).ViewCount;
            }
        }

        public Guid InstanceGuid
        {
            get
            {
                // Unlike the explicit casts above, these 'as' casts give null for a missing
                // interface, so the read then throws NullReferenceException instead.
                return (this._baseObject as Zallevia.CoDeSys.Contract.IBaseObject).InstanceGuid;
            }
        }

        public Guid ContentViewGuid
        {
            get
            {
                return (this._baseObject as IContentViewReference).ContentViewGuid;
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
                lease.Unregister(this);
            }
            catch
            {
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // invokes it without arguments; the null-conditional call skips it if none exists.
            MethodInfo methodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lease, null);
        }
        
    }
}
