/*
 * Lets callers use a page that lives behind an IPage4GeneratedRemoteObject as an ordinary IPage4
 * that also offers INotifyPropertyChanged and IDisposable. Property reads and writes, SetAttribute
 * and Dispose go straight to the remote object. Attributes is rewrapped so that each element is
 * converted through the ServiceTypeLibrary. Each event subscriber gets its own event remote
 * object, which is registered with the remote side and later reports this adapter as the sender. A
 * ContractHandle taken at construction holds the remote object until Destroy or finalization;
 * after that _remoteObject is null and member calls fail.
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
    public class IPage4GeneratedAdapter : Zallevia.SuiteUI.Contract.ToolView.IPage4, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token on the remote object. It is acquired in the constructor and released only
        /// in Destroy, and it is null when the constructor got a null remote object.
        /// </summary>
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;

        public IPage4GeneratedAdapter(IPage4GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object is accepted here, so IsGeneratedPipeElementValid reports false,
            // but any later forwarding member throws NullReferenceException.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }


        public void SetAttribute(System.String key, System.String value)
        {
            _remoteObject.SetAttribute_872121901(key, value);
        }


        /// <summary>
        /// Disposes the page on the remote side only. It leaves _handle untouched, so the lifetime
        /// token is still held until Destroy or the finalizer runs.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }

        /// <summary>
        /// Set by the constructor and cleared by Destroy. The forwarding members use it without a
        /// null check.
        /// </summary>
        private IPage4GeneratedRemoteObject _remoteObject;


        /// <summary>
        /// Maps each subscriber delegate to the remote event object made for it, so remove can find
        /// and unregister that same object. A delegate added twice is ignored
        /// before anything is registered remotely.
        /// </summary>
        private  System.Collections.Generic.Dictionary<System.EventHandler, ContentHeaderRefreshIPage4EventGeneratedRemoteObject> _ContentHeaderRefreshIPage4Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, ContentHeaderRefreshIPage4EventGeneratedRemoteObject>();

        public event System.EventHandler ContentHeaderRefresh
        {
            add
            {
                // Delegates compare by target and method, so a repeated subscription is ignored.
                // For example, add h, add h, remove h: the first add creates and registers one
                // event object, the second returns here, and the remove unregisters that object,
                // leaving no subscription. A null handler makes ContainsKey throw
                // ArgumentNullException.
                if (_ContentHeaderRefreshIPage4Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The event object captures this adapter as the sender it passes to the handler,
                // so subscribers see the adapter they subscribed on rather than the remote page.
                ContentHeaderRefreshIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject = new ContentHeaderRefreshIPage4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _ContentHeaderRefreshIPage4Dictionary.Add(value, eventGeneratedRemoteObject);

				// The remote page wraps this event object in an event adapter and attaches that
				// adapter's Handler to its own ContentHeaderRefresh.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.RegisterContentHeaderRefreshIPage4Event(eventGeneratedRemoteObject));
            }

            remove
            {
                ContentHeaderRefreshIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject;
                // An unknown handler leaves eventGeneratedRemoteObject null, so removing something
                // that was never added does nothing.
                _ContentHeaderRefreshIPage4Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
				// The remote unregister comes first, then the map entry is dropped and the event
				// object is disposed. Disposing clears its handler, so a late call to its Invoke
				// reaches no one.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.UnregisterContentHeaderRefreshIPage4Event(eventGeneratedRemoteObject));
                _ContentHeaderRefreshIPage4Dictionary.Remove(value);
                eventGeneratedRemoteObject?.Dispose();
            }
        }

        /// <summary>
        /// Keyed the same way as the ContentHeaderRefresh map, so PropertyChanged follows the same
        /// duplicate, unknown-handler and null rules.
        /// </summary>
        private  System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPage4EventGeneratedRemoteObject> _PropertyChangedIPage4Dictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPage4EventGeneratedRemoteObject>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIPage4Dictionary.ContainsKey(value))
                {
                    return;
                }
                // As with ContentHeaderRefresh, the subscriber will see this adapter as sender.
                PropertyChangedIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIPage4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIPage4Dictionary.Add(value, eventGeneratedRemoteObject);

				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.RegisterPropertyChangedIPage4Event(eventGeneratedRemoteObject));
            }

            remove
            {
                PropertyChangedIPage4EventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIPage4Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                    return;
				// Same teardown order as ContentHeaderRefresh: remote unregister, map removal,
				// then Dispose of the event object.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>_remoteObject.UnregisterPropertyChangedIPage4Event(eventGeneratedRemoteObject));
                _PropertyChangedIPage4Dictionary.Remove(value);
                eventGeneratedRemoteObject?.Dispose();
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
                // Each read wraps the remote IListContract in a new IList view. Elements are
                // converted with CreateAdapterObject when read, and values written through the
                // view are converted back with CreateRemoteObject.
                return CollectionAdapters.ToIList<object, System.Collections.Generic.KeyValuePair<System.String, System.String>>(_remoteObject.Attributes, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String, System.String>>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject(adapter));
            }
        }

        /// <summary>
        /// Nothing is cached here, so every read and write crosses to the remote page.
        /// </summary>
        public System.Boolean IsUndocked
        {
            get
            {
                return _remoteObject.IsUndocked;
            }
            set
            {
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

        /// <summary>
        /// False after Destroy or when the adapter was constructed with a null remote object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the lifetime token and drops the remote reference. Once the last token on the
        /// remote object is revoked, ContractBase runs its OnFinalRevoke.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // With a null _handle this throws NullReferenceException, which the catch below
                // also swallows, so Destroy always reaches the line that clears _remoteObject.
                _handle.Dispose();
            }
            catch (Exception)
            {
                //happens on IDE closing with open or closing tabs: the remoteObject is already gone
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected without an explicit Destroy, so the remote
        /// object's token is still released.
        /// </summary>
        ~IPage4GeneratedAdapter()
        {
            Destroy();
        }
    }
}
