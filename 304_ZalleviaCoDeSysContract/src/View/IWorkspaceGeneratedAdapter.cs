/*
 * Implements IWorkspace together with IViewManager, IBaseObject and IContentViewReference on the
 * consuming side, forwarding every member to an IWorkspaceGeneratedRemoteObject. View retrieval
 * works as in the view manager adapter: GetViews wraps the remote IListContract in an IList of
 * adapters, and GetView picks a WPF element or an adapter by T. The Guid, visibility and
 * enablement properties pass straight through. A ContractHandle taken in the constructor keeps the
 * remote object alive until Destroy releases it.
 */
using System;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IWorkspaceGeneratedAdapter : IWorkspace, IViewManager, Zallevia.CoDeSys.Contract.IBaseObject, IContentViewReference, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IWorkspaceGeneratedRemoteObject _remoteObject;

        public IWorkspaceGeneratedAdapter(IWorkspaceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            
            _handle = remoteObject==null ? null : new ContractHandle(remoteObject);

        }

        
        
        public System.Collections.Generic.IEnumerable<T> GetViews<T>()
            where T:class, ICdsView
        {
            
                    // Items are converted as they are accessed: reading an element makes an
                    // adapter with CreateAdapterObject, and storing one turns it back into a
                    // remote object with CreateRemoteObject.
                    return CollectionAdapters.ToIList<object, T>(this._remoteObject.GetViews_1538612584<T>(), 
                        generatedRemoteObject =>
                            _serviceLibrary.CreateAdapterObject<T>(generatedRemoteObject), 
                        adapter =>
                            (object)_serviceLibrary.CreateRemoteObject<T>(adapter)
                        );

        }

        public T GetView<T>(Guid instanceGuid)
            where T:class, ICdsView
        {
            
                // Only a T exactly equal to FrameworkElement takes this branch. The remote result
                // must then be an INativeHandleContract, which the global view cache maps to an
                // element through FrameworkElementAdapters.ContractToViewAdapter. Any other T is
                // wrapped by CreateAdapterObject.
                if (typeof(T) == typeof(FrameworkElement))
                    return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>((INativeHandleContract)this._remoteObject.GetView_700968402<T>(instanceGuid), FrameworkElementAdapters.ContractToViewAdapter);
                else
                    return _serviceLibrary.CreateAdapterObject<T>(this._remoteObject.GetView_700968402<T>(instanceGuid));

        }

        public Guid ToolbarViewGuid
        {
            get
            {
                return _remoteObject.ToolbarViewGuid;
            }
        }

        public Guid NavigatorViewGuid
        {
            get
            {
                return _remoteObject.NavigatorViewGuid;
            }
        }

        public Guid ToolInstanceId
        {
            get
            {
                return _remoteObject.ToolInstanceId;
            }
        }

        /// <summary>
        /// This is one of the five settable properties here; the setter writes through to the
        /// remote object, which writes the value to the workspace.
        /// </summary>
        public Guid RootObjectGuid
        {
            get
            {
                return _remoteObject.RootObjectGuid;
            }
            set
            {
                _remoteObject.RootObjectGuid = value;
            }
        }

        public Guid[] ObjectsToShow
        {
            get
            {
                    return _remoteObject.ObjectsToShow;
            }
            set
            {
                    // The array is passed on as given; the remote setter stores a ToArray copy, or
                    // null for null.
                    _remoteObject.ObjectsToShow = value;
            }
        }

        public Guid[] ObjectsToHide
        {
            get
            {
                    return _remoteObject.ObjectsToHide;
            }
            set
            {
                    _remoteObject.ObjectsToHide = value;
            }
        }

        public bool IsVisible
        {
            get
            {
                return _remoteObject.IsVisible;
            }
            set
            {
                _remoteObject.IsVisible = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _remoteObject.IsEnabled;
            }
            set
            {
                _remoteObject.IsEnabled = value;
            }
        }

        public int ViewCount
        {
            get
            {
                return _remoteObject.ViewCount;
            }
        }

        public Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
            }
        }

        public Guid ContentViewGuid
        {
            get
            {
                return _remoteObject.ContentViewGuid;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            {
                // With no remote object at construction the handle is null, and the exception
                // thrown here is absorbed by the catch.
                _handle.Dispose();
            }
            catch(Exception) { }

            // From here on, every forwarded member throws NullReferenceException and
            // IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        ~IWorkspaceGeneratedAdapter()
        {
            this.Destroy();
        }
        
    }
}
