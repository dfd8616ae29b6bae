/*
 * Exposes an ICdsCommand to the far side of the add-in boundary. The plain properties and the
 * IsVisible and Execute calls go straight to the wrapped command. Icon requests take one of two
 * routes: a WPF element is handed over as a cached native-handle contract, and any other icon type
 * is wrapped as a remote object. PropertyChanged subscriptions from the far side arrive as event
 * remote objects, and each is paired with a local adapter in a dictionary so that the same handler
 * can later be detached.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.CoDeSys.Contract.Command
{
    public class ICdsCommandGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private ICdsCommand _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each registered event remote object to the adapter whose Handler was attached to
        /// the wrapped command's PropertyChanged. Without this map, Unregister would have no way to
        /// find the handler to remove.
        /// </summary>
        private readonly Dictionary<PropertyChangedICdsCommandEventGeneratedRemoteObject, PropertyChangedICdsCommandEventGeneratedAdapter> _PropertyChangedICdsCommandDictionary = new Dictionary<PropertyChangedICdsCommandEventGeneratedRemoteObject, PropertyChangedICdsCommandEventGeneratedAdapter>();

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here.
        /// </summary>
        public ICdsCommandGeneratedRemoteObject(ICdsCommand baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public bool IsVisible_468289707(bool contextMenu)
        {
            return _baseObject.IsVisible(contextMenu);
        }


        /// <summary>
        /// Passes the argument array through as given and returns the wrapped command's ResultVoid
        /// unchanged.
        /// </summary>
        public Zallevia.CoDeSys.Contract.ResultVoid Execute_1826802018(string[] args)
        {
            return _baseObject.Execute(args);
        }


        /// <summary>
        /// The generic argument chooses the route. When T is FrameworkElement, the icon is a WPF
        /// element and goes through the global view cache. Any other T is wrapped by the service
        /// library as a remote object.
        /// </summary>
        public object GetLargeIcon_190921793<T>()
        {
            if (typeof(T) == typeof(FrameworkElement))
            {
                // The cast goes through object because T is not known to be FrameworkElement at
                // compile time. The cache receives the element and a factory for its contract. The
                // factory runs FrameworkElementAdapters.ViewToContractAdapter through Env.InvokeUi
                // on the element's own dispatcher, because a WPF element may only be used on its
                // owning thread, and it wraps the result in NativeHandleContractWrapper.
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetLargeIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetLargeIcon<T>());
            }
        }


        /// <summary>
        /// Follows the same two routes as GetLargeIcon_190921793, applied to the small icon.
        /// </summary>
        public object GetSmallIcon_1572116619<T>()
        {
            if (typeof(T) == typeof(FrameworkElement))
            {
                return ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract((FrameworkElement)(object)_baseObject.GetSmallIcon<T>(), c => new NativeHandleContractWrapper(Env.InvokeUi(c.Dispatcher, () => FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            else
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.GetSmallIcon<T>());
            }
        }


        /// <summary>
        /// Builds one adapter per event remote object, so each far-side subscriber gets its own
        /// handler on the wrapped command.
        /// </summary>
        public void RegisterPropertyChangedICdsCommandEvent(PropertyChangedICdsCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var remoteToAdapter = new PropertyChangedICdsCommandEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);

            // The pair is stored before the handler is attached. Dictionary.Add throws for an
            // event remote object that is already registered, so a duplicate registration fails
            // before a second handler is attached.
            _PropertyChangedICdsCommandDictionary.Add(eventGeneratedRemoteObject, remoteToAdapter);
            _baseObject.PropertyChanged += remoteToAdapter.Handler;
        }


        public void UnregisterPropertyChangedICdsCommandEvent(PropertyChangedICdsCommandEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedICdsCommandEventGeneratedAdapter remoteToAdapter;
            _PropertyChangedICdsCommandDictionary.TryGetValue(eventGeneratedRemoteObject, out remoteToAdapter);

            // An event remote object that was never registered, or was already removed, leaves
            // remoteToAdapter null, and the call returns without touching the event.
            if (remoteToAdapter == null)
                return;

            // The stored adapter's Handler is detached first and then the pair is removed, so the
            // same remote object can be registered again later.
            _baseObject.PropertyChanged -= remoteToAdapter.Handler;
            _PropertyChangedICdsCommandDictionary.Remove(eventGeneratedRemoteObject);
        }

        /// <summary>
        /// These properties read the wrapped command on every access, and nothing is cached here.
        /// </summary>
        public string Name
        {
            get { return _baseObject.Name; }
        }

        public string ToolTipText
        {
            get { return _baseObject.ToolTipText; }
        }

        public string Description
        {
            get { return _baseObject.Description; }
        }

        public string[] BatchCommands
        {
            get { return _baseObject.BatchCommands; }
        }

        public bool Enabled
        {
            get { return _baseObject.Enabled; }
        }

        public bool Visible
        {
            get { return _baseObject.Visible; }
        }

        public Guid Category
        {
            get { return _baseObject.Category; }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs after the base revoke handling, and only when the object has an ILease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lease = GetLifetimeService() as ILease;

            if (lease != null)
            {
                // Try to unregister only. In case not initialized, this throw an exception
                try
                {
                    // Removes this object from its lease's sponsors so the lease is no longer
                    // renewed for it.
                    lease.Unregister(this);
                }
                catch
                {
                    //Do nothing if it's not possible to unregister due to non-initialized lease object.
                }

                // Locates the first non-public instance method named Cancel on the lease's runtime
                // type and calls it with no arguments if found. If it is not found, the lease is
                // left to expire.
                var cancel = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                  .FirstOrDefault(info => info.Name == "Cancel");

                if (cancel != null)
                    cancel.Invoke(lease, null);
            }


        }
    }
}
