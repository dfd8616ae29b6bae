/*
 * Serves a local IPage4 across the add-in boundary as a ContractBase object that the matching
 * adapter calls. The same code defines the per-subscriber event objects that carry subscriptions
 * the other way. IPage4GeneratedRemoteObject forwards each property, SetAttribute and
 * Dispose_56182074 to its base page. For events, it wraps each incoming event object in an event
 * adapter and attaches that adapter's Handler to the base page's event. An event object's Invoke
 * calls one subscriber's delegate with the caller-side adapter as sender. Dispose on an event
 * object, and OnFinalRevoke on the page object, drop this object's sponsorship of its remoting
 * lease.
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
    public class IPage4GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// The page being served. Every member except IsGeneratedPipeElementValid uses it without a
        /// null check, so it must be non-null for them to work.
        /// </summary>
        IPage4 _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly IDispatcherService _uiDispatcher;

        public IPage4GeneratedRemoteObject(IPage4 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read during construction, so a null serviceLibrary throws
            // NullReferenceException here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SetAttribute_872121901(System.String key, System.String value)
        {
            _baseObject.SetAttribute(key, value);
        }

        /// <summary>
        /// Disposes only the served page. The lease and the lifetime tokens on this object are left
        /// untouched.
        /// </summary>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }

        /// <summary>
        /// Holds one event adapter per event object handed over by the caller side, so Unregister
        /// can detach the same Handler that Register attached.
        /// </summary>
        readonly private Dictionary<ContentHeaderRefreshIPage4EventGeneratedRemoteObject, ContentHeaderRefreshIPage4EventGeneratedAdapter> _ContentHeaderRefreshIPage4Dictionary = new Dictionary<ContentHeaderRefreshIPage4EventGeneratedRemoteObject, ContentHeaderRefreshIPage4EventGeneratedAdapter>();

        public void RegisterContentHeaderRefreshIPage4Event(ContentHeaderRefreshIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ContentHeaderRefreshIPage4EventGeneratedAdapter eventGeneratedAdapter = new ContentHeaderRefreshIPage4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same event object is registered
            // twice. The caller-side adapter avoids this by returning early for handlers it
            // already holds.
            _ContentHeaderRefreshIPage4Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

            // From here on the base page's event holds a reference to the event adapter through
            // its Handler delegate, until Unregister detaches it.
            _baseObject.ContentHeaderRefresh += eventGeneratedAdapter.Handler;
        }

        public void UnregisterContentHeaderRefreshIPage4Event(ContentHeaderRefreshIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ContentHeaderRefreshIPage4EventGeneratedAdapter eventGeneratedAdapter;
            // An event object that was never registered leaves the adapter null, and the call
            // returns without touching the base page.
            _ContentHeaderRefreshIPage4Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
                return;

            // Handler is a method group on the stored adapter, so this builds an equal delegate
            // (same target and method) and detaches exactly the one added in Register.
            _baseObject.ContentHeaderRefresh -= eventGeneratedAdapter.Handler;
            _ContentHeaderRefreshIPage4Dictionary.Remove(eventGeneratedRemoteObject);
        }

        readonly private Dictionary<PropertyChangedIPage4EventGeneratedRemoteObject, PropertyChangedIPage4EventGeneratedAdapter> _PropertyChangedIPage4Dictionary = new Dictionary<PropertyChangedIPage4EventGeneratedRemoteObject, PropertyChangedIPage4EventGeneratedAdapter>();

        public void RegisterPropertyChangedIPage4Event(PropertyChangedIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage4EventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedIPage4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedIPage4Dictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

            // Mirrors the ContentHeaderRefresh registration: one adapter per event object,
            // attached to the base page's PropertyChanged.
            _baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
        }

        public void UnregisterPropertyChangedIPage4Event(PropertyChangedIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage4EventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedIPage4Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
                return;

            _baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
            // The entry is removed only after the handler is detached, so a failed detach leaves
            // the mapping in place for another attempt.
            _PropertyChangedIPage4Dictionary.Remove(eventGeneratedRemoteObject);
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
                // ToList copies the base page's attributes at the moment of this read, so the
                // contract reflects that snapshot. Writes through the contract land in the copy,
                // not in the base page. Pairs are converted with CreateRemoteObject when read and
                // with CreateAdapterObject when written.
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
                // Values are passed to the base page as received, with no range or change check;
                // the count setters below work the same way.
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

        /// <summary>
        /// Reports whether a base page was supplied at construction, since nothing in this class
        /// reassigns _baseObject.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// ContractBase calls this when the last lifetime token on this object is revoked. This
        /// override then removes the object as a sponsor of its own remoting lease.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            ILease handler = GetLifetimeService() as ILease;
            // With no lease there is nothing to unregister, and the reflective call below is
            // skipped as well.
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
            // The lookup matches by name on the lease's runtime type. If no non-public instance
            // method named Cancel exists, FirstOrDefault yields null and the call is skipped.
            method?.Invoke(handler, null);
        }
    }

    /// <summary>
    /// Marshalable holder for one subscriber's EventHandler together with the adapter to report as
    /// sender. Invoke raises the event to that one subscriber.
    /// </summary>
    public class ContentHeaderRefreshIPage4EventGeneratedRemoteObject : ContractBase, System.IDisposable
    {
        /// <summary>
        /// Passed as sender, so the subscriber sees the object it subscribed on.
        /// </summary>
        private IPage4GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;

        public ContentHeaderRefreshIPage4EventGeneratedRemoteObject(IPage4GeneratedAdapter wrappedObject, System.EventHandler eventHandler
            , ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(EventArgs args)
        {
            // After Dispose both fields are null, so a late Invoke does nothing instead of
            // throwing.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does work. The fields are cleared before the lease lookup, so
        /// the handler and adapter are released even when there is no lease or Unregister fails.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Removes this object as a sponsor of its own lease, the same step OnFinalRevoke
                // performs for the page object.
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
    /// Same shape as the ContentHeaderRefresh event object, but it carries a
    /// PropertyChangedEventHandler.
    /// </summary>
    public class PropertyChangedIPage4EventGeneratedRemoteObject : ContractBase, System.IDisposable
    {
        private IPage4GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIPage4EventGeneratedRemoteObject(IPage4GeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler
            , ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            // Passes args unchanged to the subscriber, with the adapter as sender, and does
            // nothing once disposed.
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
}
