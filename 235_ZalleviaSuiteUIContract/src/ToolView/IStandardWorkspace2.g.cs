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
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    public class SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter
    {
        private readonly SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        public SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter(SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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

    public class SidebarsChangedIStandardWorkspace2EventGeneratedAdapter
    {
        private readonly SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
        public SidebarsChangedIStandardWorkspace2EventGeneratedAdapter(SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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

    public class IStandardWorkspace2GeneratedAdapter : Zallevia.Plugin.Contract.Services.IGeneratedTypesBase, IStandardWorkspace2
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IStandardWorkspace2GeneratedRemoteObject _remoteObject;

        public IStandardWorkspace2GeneratedAdapter(IStandardWorkspace2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        private readonly Dictionary<EventHandler, SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject> _SelectedSidebarsChangedIStandardWorkspace2Dictionary =
            new Dictionary<EventHandler, SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject>();

        public event EventHandler SelectedSidebarsChanged
        {
            add
            {
                if (_SelectedSidebarsChangedIStandardWorkspace2Dictionary.ContainsKey(value))
                {
                    return;
                }
                var remoteObject = new SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _SelectedSidebarsChangedIStandardWorkspace2Dictionary.Add(value, remoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterSelectedSidebarsChangedIStandardWorkspace2Event(remoteObject));
            }
            remove
            {
                SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject adapter;
                _SelectedSidebarsChangedIStandardWorkspace2Dictionary.TryGetValue(value, out adapter);
                if (adapter == null) { return; }

                Env.SafeInvoke(() => _remoteObject.UnregisterSelectedSidebarsChangedIStandardWorkspace2Event(adapter));
                _SelectedSidebarsChangedIStandardWorkspace2Dictionary.Remove(value);
                adapter?.Dispose();
            }
        }

        private readonly Dictionary<EventHandler, SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject> _SidebarsChangedIStandardWorkspace2Dictionary =
            new Dictionary<EventHandler, SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject>();

        public event EventHandler SidebarsChanged
        {
            add
            {
                if (_SidebarsChangedIStandardWorkspace2Dictionary.ContainsKey(value))
                {
                    return;
                }
                var remoteObject = new SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _SidebarsChangedIStandardWorkspace2Dictionary.Add(value, remoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterSidebarsChangedIStandardWorkspace2Event(remoteObject));
            }
            remove
            {
                SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject adapter;
                _SidebarsChangedIStandardWorkspace2Dictionary.TryGetValue(value, out adapter);
                if (adapter == null) { return; }

                Env.SafeInvoke(() => _remoteObject.UnregisterSidebarsChangedIStandardWorkspace2Event(adapter));
                _SidebarsChangedIStandardWorkspace2Dictionary.Remove(value);
                adapter?.Dispose();
            }
        }

        public System.Guid SelectedLeftSidebar
        {
            get
            {
                return _remoteObject.SelectedLeftSidebar;
            }
            set
            {
                _remoteObject.SelectedLeftSidebar = value;
            }
        }


        public System.Guid SelectedRightSidebar
        {
            get
            {
                return _remoteObject.SelectedRightSidebar;
            }
            set
            {
                _remoteObject.SelectedRightSidebar = value;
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

        ~IStandardWorkspace2GeneratedAdapter()
        {
            Destroy();
        }
    }

    public class SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IStandardWorkspace2GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject(IStandardWorkspace2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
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

    public class SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IStandardWorkspace2GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject(IStandardWorkspace2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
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
}
