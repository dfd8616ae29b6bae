/*
 * Implements IViewManager and IBaseObject on the consuming side by forwarding to an
 * IViewManagerGeneratedRemoteObject. GetViews turns the remote IListContract into an IList whose
 * items are built by ServiceTypeLibrary.CreateAdapterObject. GetView converts a single remote
 * result either to a WPF element or to an adapter, depending on T. A ContractHandle keeps the
 * remote object alive until Destroy.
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
    public class IViewManagerGeneratedAdapter : IViewManager, Zallevia.CoDeSys.Contract.IBaseObject, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IViewManagerGeneratedRemoteObject _remoteObject;

        public IViewManagerGeneratedAdapter(IViewManagerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            
            _handle = remoteObject==null ? null : new ContractHandle(remoteObject);

        }

        
        
        public System.Collections.Generic.IEnumerable<T> GetViews<T>()
            where T:class, ICdsView
        {
            
                    // The first converter turns each contract item into an adapter when it is
                    // read; the second turns an adapter back into a remote object when the list is
                    // written to.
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
            
                // The test compares exact types, so only a T equal to FrameworkElement takes the
                // native-handle path. On that path the remote result is cast to
                // INativeHandleContract and turned into an element by
                // FrameworkElementAdapters.ContractToViewAdapter through the global view cache.
                if (typeof(T) == typeof(FrameworkElement))
                    return (T)(object)ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, INativeHandleContract>((INativeHandleContract)this._remoteObject.GetView_700968402<T>(instanceGuid), FrameworkElementAdapters.ContractToViewAdapter);
                else
                    return _serviceLibrary.CreateAdapterObject<T>(this._remoteObject.GetView_700968402<T>(instanceGuid));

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


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        
        public void Destroy()
        {
            try
            {
                // Throws when the constructor got a null remote object and left the handle null;
                // the catch absorbs the exception.
                _handle.Dispose();
            }
            catch(Exception) { }

            _remoteObject = null;
        }

        ~IViewManagerGeneratedAdapter()
        {
            this.Destroy();
        }
        
    }
}
