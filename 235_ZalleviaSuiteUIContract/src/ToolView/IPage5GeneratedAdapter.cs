/*
 * Lets callers use a page behind an IPage5GeneratedRemoteObject as an ordinary IPage5. It also
 * supplies the two event adapters that the serving side attaches to the page's own events.
 * IPage5GeneratedAdapter forwards each property, including PageNotificationToolTip, as well as
 * SetAttribute and Dispose. It turns each event subscription into an event remote object that is
 * registered remotely. On the serving side the page calls an event adapter's Handler, which calls
 * Invoke on that event object and so reaches the original subscriber. The page adapter and both
 * event adapters hold a ContractHandle on the object they wrap, which keeps that object's lifetime
 * token acquired.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// IPage5GeneratedRemoteObject attaches this to the served page's ContentHeaderRefresh, one
    /// instance per subscriber, and Handler relays each raise to one event remote object.
    /// </summary>
    public class ContentHeaderRefreshIPage5EventGeneratedAdapter
    {
        readonly ContentHeaderRefreshIPage5EventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Acquired in the constructor and never disposed in this class, so the event object's
        /// token stays held while the page's event references this adapter.
        /// </summary>
        ContractHandle _handle;

        public ContentHeaderRefreshIPage5EventGeneratedAdapter(ContentHeaderRefreshIPage5EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            // A null event object leaves _handle null, but Handler would then throw
            // NullReferenceException on the first raise.
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(System.Object sender, System.EventArgs args)
        {
            // The incoming sender is ignored, because Invoke reports the caller-side page adapter
            // as sender instead.
            _wrappedObject.Invoke(args);
        }
    }
    /// <summary>
    /// PropertyChanged counterpart of the adapter above, attached to the served page's
    /// PropertyChanged.
    /// </summary>
    public class PropertyChangedIPage5EventGeneratedAdapter
    {
        readonly PropertyChangedIPage5EventGeneratedRemoteObject _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        ContractHandle _handle;

        public PropertyChangedIPage5EventGeneratedAdapter(PropertyChangedIPage5EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The subscriber receives a new SerializeablePropertyChangedEventArgs built from the
            // page's args, not the original instance, and as above the sender is dropped.
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }
    /// <summary>
    /// Caller-side IPage5 that works like IPage4GeneratedAdapter and adds PageNotificationToolTip.
    /// </summary>
    public class IPage5GeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IPage5, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;

        public IPage5GeneratedAdapter(IPage5GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted, which makes IsGeneratedPipeElementValid false, but
            // every forwarding member would then throw NullReferenceException.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public void SetAttribute(System.String key, System.String value)
        {
            _remoteObject.SetAttribute_872121901(key, value);
        }


        /// <summary>
        /// Disposes the remote page only; the lifetime token in _handle is released by Destroy or
        /// the finalizer, not here.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }

        private IPage5GeneratedRemoteObject _remoteObject;


        /// <summary>
        /// Maps each subscriber delegate to its event remote object so remove can unregister that
        /// same object. Delegate equality (same target and method) decides duplicates, so a
        /// repeated add is ignored and one remove undoes it.
        /// </summary>
        private  System.Collections.Generic.Dictionary<System.EventHandler, ContentHeaderRefreshIPage5EventGeneratedRemoteObject> _ContentHeaderRefreshIPage5Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, ContentHeaderRefreshIPage5EventGeneratedRemoteObject>();

        public event System.EventHandler ContentHeaderRefresh
        {
            add
            {
                // A null handler makes ContainsKey throw ArgumentNullException before anything is
                // created.
                if (_ContentHeaderRefreshIPage5Dictionary.ContainsKey(value))
                {
                    return;
                }
                // This adapter is captured as the sender every callback to this subscriber will
                // report.
                ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject = new ContentHeaderRefreshIPage5EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _ContentHeaderRefreshIPage5Dictionary.Add(value, eventGeneratedRemoteObject);

				// The remote side builds a ContentHeaderRefreshIPage5EventGeneratedAdapter around
				// this object and attaches its Handler to the page's ContentHeaderRefresh.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.RegisterContentHeaderRefreshIPage5Event(eventGeneratedRemoteObject));
            }

            remove
            {
                ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject;
                // A handler that was never added leaves the lookup null, and remove returns
                // without any remote call.
                _ContentHeaderRefreshIPage5Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
				// The order is remote unregister, then map removal, then Dispose, which nulls the
				// event object's handler so it cannot be reached again.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.UnregisterContentHeaderRefreshIPage5Event(eventGeneratedRemoteObject));
                _ContentHeaderRefreshIPage5Dictionary.Remove(value);
                eventGeneratedRemoteObject?.Dispose();
            }
        }

        private  System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPage5EventGeneratedRemoteObject> _PropertyChangedIPage5Dictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPage5EventGeneratedRemoteObject>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Same duplicate and null rules as ContentHeaderRefresh, applied to
                // PropertyChangedEventHandler keys.
                if (_PropertyChangedIPage5Dictionary.ContainsKey(value))
                {
                    return;
                }
                PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIPage5EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIPage5Dictionary.Add(value, eventGeneratedRemoteObject);

				// On the remote side the PropertyChanged event adapter passes page notifications
				// through as SerializeablePropertyChangedEventArgs.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.RegisterPropertyChangedIPage5Event(eventGeneratedRemoteObject));
            }

            remove
            {
                PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIPage5Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.UnregisterPropertyChangedIPage5Event(eventGeneratedRemoteObject));
                _PropertyChangedIPage5Dictionary.Remove(value);
                eventGeneratedRemoteObject?.Dispose();
            }
        }

        public System.String PageNotificationToolTip
        {
            get
            {
                // Exists only on IPage5 here, and it is read again from the remote page on every
                // access.
                return _remoteObject.PageNotificationToolTip;
            }
        }

        public System.Boolean IsSafety
        {
            get
            {
                return _remoteObject.IsSafety;
            }
        }

        public System.Boolean IsSafetyActive
        {
            get
            {
                return _remoteObject.IsSafetyActive;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.SafetyPageStatus SafetyPageStatus
        {
            get
            {
                return _remoteObject.SafetyPageStatus;
            }
        }

        public int MinHeight
        {
            get
            {
                return _remoteObject.MinHeight;
            }
        }

        public int MinWidth
        {
            get
            {
                return _remoteObject.MinWidth;
            }
        }

        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<System.String, System.String>> Attributes
        {
            get
            {
                // Each read creates a new IList view over the remote contract, and
                // CreateAdapterObject converts each pair as it is read.
                return CollectionAdapters.ToIList<object, System.Collections.Generic.KeyValuePair<System.String, System.String>>(_remoteObject.Attributes, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String, System.String>>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject(adapter));
            }
        }

        public System.Boolean IsUndocked
        {
            get
            {
                return _remoteObject.IsUndocked;
            }
            set
            {
                // Not cached, so a later read returns whatever the remote page holds, even if it
                // changed the value.
                _remoteObject.IsUndocked = value;
            }
        }

        public int ErrorCount
        {
            get
            {
                return _remoteObject.ErrorCount;
            }
            set
            {
                _remoteObject.ErrorCount = value;
            }
        }

        public int WarningCount
        {
            get
            {
                return _remoteObject.WarningCount;
            }
            set
            {
                _remoteObject.WarningCount = value;
            }
        }

        public int InfoCount
        {
            get
            {
                return _remoteObject.InfoCount;
            }
            set
            {
                _remoteObject.InfoCount = value;
            }
        }

        public System.Guid Id
        {
            get
            {
                return _remoteObject.Id;
            }
        }

        public System.String Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public System.String IconKey
        {
            get
            {
                return _remoteObject.IconKey;
            }
        }

        public System.Boolean IsUndockAllowed
        {
            get
            {
                return _remoteObject.IsUndockAllowed;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return _remoteObject.ContentHeader;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return _remoteObject.Content;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
            get
            {
                return _remoteObject.Status;
            }
        }

        public System.String StatusMessage
        {
            get
            {
                return _remoteObject.StatusMessage;
            }
        }

        public int IssueCount
        {
            get
            {
                return _remoteObject.IssueCount;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // False after Destroy or when the adapter was constructed with a null remote object.
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the token so the remote object can reach OnFinalRevoke, then clears
        /// _remoteObject so IsGeneratedPipeElementValid turns false.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // A null _handle throws NullReferenceException here, which the catch below also
                // absorbs.
                _handle.Dispose();
            }
            catch (Exception)
            {
                //happens on IDE closing with open or closing tabs: the remoteObject is already gone
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Ensures the remote token is released when the adapter is collected without an explicit
        /// Destroy.
        /// </summary>
        ~IPage5GeneratedAdapter()
        {
            Destroy();
        }
    }
}
