/*
 * Serves a local IPage5 across the add-in boundary and defines the per-subscriber event objects
 * that carry its events back to callers. When a caller subscribes, its adapter sends an event
 * object to RegisterContentHeaderRefreshIPage5Event or RegisterPropertyChangedIPage5Event.
 * IPage5GeneratedRemoteObject wraps that event object in an event adapter and attaches the
 * adapter's Handler to the base page's event. When the page raises the event, Handler calls the
 * event object's Invoke, which calls the subscriber's delegate with the caller-side adapter as
 * sender. Unregister detaches and forgets the adapter, while Dispose on the event object and
 * OnFinalRevoke on the page object drop their sponsorship of the remoting lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Holds one subscriber's EventHandler and the caller-side adapter.
    /// ContentHeaderRefreshIPage5EventGeneratedAdapter calls Invoke on it each time the served page
    /// raises ContentHeaderRefresh.
    /// </summary>
    public class ContentHeaderRefreshIPage5EventGeneratedRemoteObject : ContractBase, System.IDisposable
    {
        /// <summary>
        /// Reported as sender, so the subscriber sees the IPage5GeneratedAdapter it subscribed on,
        /// not the served page.
        /// </summary>
        private IPage5GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;

        public ContentHeaderRefreshIPage5EventGeneratedRemoteObject(IPage5GeneratedAdapter wrappedObject, System.EventHandler eventHandler
            , ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EventArgs args)
        {
            // Once Dispose has cleared _eventHandler, a raise that still reaches this object is
            // dropped silently.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The fields are cleared before the lease lookup, so the delegate and adapter are released
        /// even when there is no lease or Unregister fails.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Removes this object as a sponsor of its own remoting lease, as OnFinalRevoke
                // does for the page object.
                ILease handler = GetLifetimeService() as ILease;
                if (handler == null) return;
                try //Remoting exception may occur if the LifeTimeService isn't available anymore
                {
                    handler.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// PropertyChanged counterpart of the object above. Its Invoke receives the
    /// SerializeablePropertyChangedEventArgs that PropertyChangedIPage5EventGeneratedAdapter builds
    /// from the page's args.
    /// </summary>
    public class PropertyChangedIPage5EventGeneratedRemoteObject : ContractBase, System.IDisposable
    {
        private IPage5GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIPage5EventGeneratedRemoteObject(IPage5GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler
            , ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            // Passes the received args to the subscriber unchanged, with the caller-side adapter
            // as sender.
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
                // Same release order as the ContentHeaderRefresh event object: fields first, then
                // the lease.
                _eventHandler = null;
                _wrappedObject = null;
                ILease handler = GetLifetimeService() as ILease;
                if (handler == null) return;
                try //Remoting exception may occur if the LifeTimeService isn't available anymore
                {
                    handler.Unregister(this);
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Page-side counterpart of IPage5GeneratedAdapter. It forwards each property and method to the
    /// base page and keeps one event adapter per registered event object.
    /// </summary>
    public class IPage5GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// Every member except IsGeneratedPipeElementValid uses this without a null check.
        /// </summary>
        IPage5 _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;

        public IPage5GeneratedRemoteObject(IPage5 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Reading DispatcherService here makes a null serviceLibrary throw
            // NullReferenceException during construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SetAttribute_872121901(System.String key, System.String value)
        {
            _baseObject.SetAttribute(key, value);
        }

        public void Dispose_56182074()
        {
            // Disposes only the base page. This object's lease and tokens are left for
            // OnFinalRevoke.
            _baseObject.Dispose();
        }

        /// <summary>
        /// Keyed by the event object the caller sent, so Unregister gets back the exact adapter
        /// whose Handler Register attached.
        /// </summary>
        readonly private Dictionary<ContentHeaderRefreshIPage5EventGeneratedRemoteObject, ContentHeaderRefreshIPage5EventGeneratedAdapter> _ContentHeaderRefreshIPage5Dictionary = new Dictionary<ContentHeaderRefreshIPage5EventGeneratedRemoteObject, ContentHeaderRefreshIPage5EventGeneratedAdapter>();

        public void RegisterContentHeaderRefreshIPage5Event(ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ContentHeaderRefreshIPage5EventGeneratedAdapter eventGeneratedAdapter = new ContentHeaderRefreshIPage5EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Registering the same event object twice makes Dictionary.Add throw
            // ArgumentException. IPage5GeneratedAdapter skips known handlers before it calls this.
            _ContentHeaderRefreshIPage5Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

            // The new adapter takes a ContractHandle on the event object, and the page's event now
            // references that adapter. Together these keep the event object alive until
            // Unregister.
            _baseObject.ContentHeaderRefresh += eventGeneratedAdapter.Handler;
        }

        public void UnregisterContentHeaderRefreshIPage5Event(ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ContentHeaderRefreshIPage5EventGeneratedAdapter eventGeneratedAdapter;
            // An event object that was never registered leaves the adapter null, and nothing is
            // detached.
            _ContentHeaderRefreshIPage5Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
                return;

            // The stored adapter yields a Handler delegate equal to the one attached, so only that
            // subscription is removed.
            _baseObject.ContentHeaderRefresh -= eventGeneratedAdapter.Handler;
            _ContentHeaderRefreshIPage5Dictionary.Remove(eventGeneratedRemoteObject);
        }

        readonly private Dictionary<PropertyChangedIPage5EventGeneratedRemoteObject, PropertyChangedIPage5EventGeneratedAdapter> _PropertyChangedIPage5Dictionary = new Dictionary<PropertyChangedIPage5EventGeneratedRemoteObject, PropertyChangedIPage5EventGeneratedAdapter>();

        public void RegisterPropertyChangedIPage5Event(PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage5EventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedIPage5EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Same registration flow as ContentHeaderRefresh. Here Handler rewraps the args as
            // SerializeablePropertyChangedEventArgs before calling Invoke.
            _PropertyChangedIPage5Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

            _baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
        }

        public void UnregisterPropertyChangedIPage5Event(PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage5EventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedIPage5Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
                return;

            _baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
            // Dropping the entry leaves nothing here referencing the adapter, whose ContractHandle
            // is not disposed by it.
            _PropertyChangedIPage5Dictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.String PageNotificationToolTip
        {
            get
            {
                // Read from the base page on each call, with no caching.
                return _baseObject.PageNotificationToolTip;
            }
        }

        public System.Boolean IsSafety
        {
            get
            {
                return _baseObject.IsSafety;
            }
        }

        public System.Boolean IsSafetyActive
        {
            get
            {
                return _baseObject.IsSafetyActive;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.SafetyPageStatus SafetyPageStatus
        {
            get
            {
                return _baseObject.SafetyPageStatus;
            }
        }

        public int MinHeight
        {
            get
            {
                return _baseObject.MinHeight;
            }
        }

        public int MinWidth
        {
            get
            {
                return _baseObject.MinWidth;
            }
        }

        public IListContract<object> Attributes
        {
            get
            {
                // ToList snapshots the base page's attributes at this read. CreateRemoteObject
                // converts each pair when it is read through the contract, and writes land in the
                // snapshot rather than in the base page.
                return CollectionAdapters.ToIListContract<System.Collections.Generic.KeyValuePair<System.String, System.String>, object>(_baseObject.Attributes.ToList(), realValue => _serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String, System.String>>(generatedRemoteObject));
            }
        }

        public System.Boolean IsUndocked
        {
            get
            {
                return _baseObject.IsUndocked;
            }
            set
            {
                // Written to the base page as received, with no range or change check. The count
                // setters below behave the same way.
                _baseObject.IsUndocked = value;
            }
        }

        public int ErrorCount
        {
            get
            {
                return _baseObject.ErrorCount;
            }
            set
            {
                _baseObject.ErrorCount = value;
            }
        }

        public int WarningCount
        {
            get
            {
                return _baseObject.WarningCount;
            }
            set
            {
                _baseObject.WarningCount = value;
            }
        }

        public int InfoCount
        {
            get
            {
                return _baseObject.InfoCount;
            }
            set
            {
                _baseObject.InfoCount = value;
            }
        }

        public System.Guid Id
        {
            get
            {
                return _baseObject.Id;
            }
        }

        public System.String Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        public System.String IconKey
        {
            get
            {
                return _baseObject.IconKey;
            }
        }

        public System.Boolean IsUndockAllowed
        {
            get
            {
                return _baseObject.IsUndockAllowed;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return _baseObject.ContentHeader;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return _baseObject.Content;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
            get
            {
                return _baseObject.Status;
            }
        }

        public System.String StatusMessage
        {
            get
            {
                return _baseObject.StatusMessage;
            }
        }

        public int IssueCount
        {
            get
            {
                return _baseObject.IssueCount;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // True whenever a base page was supplied, since nothing in this class reassigns
            // _baseObject.
            return _baseObject != null;
        }

        /// <summary>
        /// Runs when the last lifetime token on this object has been revoked, for instance after
        /// every IPage5GeneratedAdapter holding it has run Destroy.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease handler = GetLifetimeService() as ILease;
            // With no lease there is nothing to unregister, and the reflective call below is
            // skipped too.
            if (handler == null) return;
            try //Remoting exception may occur if the LifeTimeService isn't available anymore
            {
                handler.Unregister(this);
            }
            catch
            {
            }

            //Method must be private so reflection is inevitable.
            var method = handler.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            // Only the first non-public instance method named Cancel on the lease's runtime type
            // is invoked. If there is none, the null-conditional skips the call.
            method?.Invoke(handler, null);
        }
    }
}
