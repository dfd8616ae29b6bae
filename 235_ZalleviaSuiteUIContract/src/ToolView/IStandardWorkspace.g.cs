using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting;
using Zallevia.Plugin.Hosting.HelperClasses;

using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    public class SidebarsChangedIStandardWorkspaceEventGeneratedAdapter
    {
        private readonly SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        public SidebarsChangedIStandardWorkspaceEventGeneratedAdapter(SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject); // Dummy handle, to prevent final revoke on client side.
            }
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }

    public class IStandardWorkspaceGeneratedAdapter : Zallevia.Plugin.Contract.Services.IGeneratedTypesBase, IStandardWorkspace
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IStandardWorkspaceGeneratedRemoteObject _remoteObject;

        public IStandardWorkspaceGeneratedAdapter(IStandardWorkspaceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        private readonly Dictionary<EventHandler, SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject> _SidebarsChangedIStandardWorkspaceDictionary =
            new Dictionary<EventHandler, SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject>();

        public event EventHandler SidebarsChanged
        {
            add
            {
                if (_SidebarsChangedIStandardWorkspaceDictionary.ContainsKey(value))
                {
                    return;
                }
                var remoteObject = new SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _SidebarsChangedIStandardWorkspaceDictionary.Add(value, remoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterSidebarsChangedIStandardWorkspaceEvent(remoteObject));
            }
            remove
            {
                SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject adapter;
                _SidebarsChangedIStandardWorkspaceDictionary.TryGetValue(value, out adapter);
                if (adapter == null) { return; }

                Env.SafeInvoke(() => _remoteObject.UnregisterSidebarsChangedIStandardWorkspaceEvent(adapter));
                _SidebarsChangedIStandardWorkspaceDictionary.Remove(value);
                adapter?.Dispose();
            }
        }

        public System.Collections.Generic.IEnumerable<Zallevia.SuiteUI.Contract.ToolView.ISidebar> LeftSidebars
        {
            get
            {
                return CollectionAdapters.ToIList<object, Zallevia.SuiteUI.Contract.ToolView.ISidebar>(_remoteObject.LeftSidebars, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(adapter) as object);
            }
        }


        public System.Collections.Generic.IEnumerable<Zallevia.SuiteUI.Contract.ToolView.ISidebar> RightSidebars
        {
            get
            {
                return CollectionAdapters.ToIList<object, Zallevia.SuiteUI.Contract.ToolView.ISidebar>(_remoteObject.RightSidebars, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(adapter) as object);
            }
        }


        public Zallevia.SuiteUI.Contract.ToolView.IPage StartPage
        {
            get
            {
                return (Zallevia.SuiteUI.Contract.ToolView.IPage)IPageObjectCreator0.CreateGeneratedAdapter(_remoteObject.StartPage, _serviceLibrary);
            }
        }


        public Zallevia.SuiteUI.Contract.ToolView.IPageNavigation PageNavigation
        {
            get
            {
                return (Zallevia.SuiteUI.Contract.ToolView.IPageNavigation)IPageNavigationObjectCreator0.CreateGeneratedAdapter(_remoteObject.PageNavigation, _serviceLibrary);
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
                _handle.Dispose();
            }
            catch (Exception) { }
            _remoteObject = null;
        }

        ~IStandardWorkspaceGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IStandardWorkspaceGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject(IStandardWorkspaceGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                var ownObjectLifetime = GetLifetimeService() as ILease;
                if (ownObjectLifetime == null) { return; }
                try
                {
                    ownObjectLifetime.Unregister(this);
                }
                catch { /* May throw sometimes */ }
            }
        }
    }

    public class IStandardWorkspaceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IStandardWorkspace _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IStandardWorkspaceGeneratedRemoteObject(IStandardWorkspace baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        private readonly Dictionary<SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject, SidebarsChangedIStandardWorkspaceEventGeneratedAdapter> _SidebarsChangedIStandardWorkspaceDictionary =
            new Dictionary<SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject, SidebarsChangedIStandardWorkspaceEventGeneratedAdapter>();

        public void RegisterSidebarsChangedIStandardWorkspaceEvent(SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            SidebarsChangedIStandardWorkspaceEventGeneratedAdapter adapter = new SidebarsChangedIStandardWorkspaceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _SidebarsChangedIStandardWorkspaceDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.SidebarsChanged += adapter.Handler;
        }

        public void UnregisterSidebarsChangedIStandardWorkspaceEvent(SidebarsChangedIStandardWorkspaceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            SidebarsChangedIStandardWorkspaceEventGeneratedAdapter adapter;
            _SidebarsChangedIStandardWorkspaceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null) { return; }
            _baseObject.SidebarsChanged -= adapter.Handler;
            _SidebarsChangedIStandardWorkspaceDictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.AddIn.Contract.IListContract<object> LeftSidebars
        {
            get
            {
                return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.ISidebar, object>(_baseObject.LeftSidebars.ToList(), realValue => _serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(realValue) as object, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject));
            }
        }


        public System.AddIn.Contract.IListContract<object> RightSidebars
        {
            get
            {
                return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.ISidebar, object>(_baseObject.RightSidebars.ToList(), realValue => _serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(realValue) as object, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject));
            }
        }


        public object StartPage
        {
            get
            {
                return IPageObjectCreator0.CreateGeneratedRemoteObject(_baseObject.StartPage, _serviceLibrary);
            }
        }


        public object PageNavigation
        {
            get
            {
                return IPageNavigationObjectCreator0.CreateGeneratedRemoteObject(_baseObject.PageNavigation, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetimeService = GetLifetimeService() as ILease;
            if (lifetimeService == null) { return; }

            try
            {
                lifetimeService.Unregister(this);
            }
            catch {  /* if gets removed multiple times */ }

            var cancelMethod = lifetimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetimeService, null);
        }
    }
}
