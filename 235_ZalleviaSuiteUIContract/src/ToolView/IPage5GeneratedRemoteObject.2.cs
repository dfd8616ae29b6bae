/*
 * Exposes a page across the add-in contract boundary by wrapping it and forwarding each member to
 * the wrapped object. Each member is reached through a cast to IPage, IPage2, IPage3 or IPage4,
 * whichever declares it. Event subscriptions arrive as event remote objects. Each one is paired
 * with an adapter whose Handler is attached to the wrapped object's event, and the pair is kept in
 * a per-event dictionary so unregistering can detach that same handler. OnFinalRevoke runs when
 * the contract's last lifetime token is revoked and releases this object's lease sponsorship.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.RemoteObjectGenerator'

    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using MarkupConverter = Zallevia.Plugin.Contract.HelperClasses.MarkupConverter;
    using System.ComponentModel;
    using System.Linq;

    public class IPage5GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
          /// <summary>
          /// The wrapped page: every member reads or writes through it, and
          /// IsGeneratedPipeElementValid reports whether it is non-null.
          /// </summary>
          private IPage5 _baseObject;
          /// <summary>
          /// Handed to each event adapter created by the register methods.
          /// </summary>
          private ServiceTypeLibrary _serviceLibrary;
            private readonly IDispatcherService _uiDispatcher; 


          

          /// <summary>
          /// Maps each registered ContentHeaderRefresh remote object to the adapter whose Handler
          /// was attached, so Unregister can detach exactly that handler; a remote object can
          /// appear at most once as a key.
          /// </summary>
          private readonly System.Collections.Generic.Dictionary<ContentHeaderRefreshIPage5EventGeneratedRemoteObject, ContentHeaderRefreshIPage5EventGeneratedAdapter> _ContentHeaderRefreshIPage5Dictionary = new System.Collections.Generic.Dictionary<ContentHeaderRefreshIPage5EventGeneratedRemoteObject, ContentHeaderRefreshIPage5EventGeneratedAdapter>();
          /// <summary>
          /// Same pairing as above, for PropertyChanged subscriptions.
          /// </summary>
          private readonly System.Collections.Generic.Dictionary<PropertyChangedIPage5EventGeneratedRemoteObject, PropertyChangedIPage5EventGeneratedAdapter> _PropertyChangedIPage5Dictionary = new System.Collections.Generic.Dictionary<PropertyChangedIPage5EventGeneratedRemoteObject, PropertyChangedIPage5EventGeneratedAdapter>();

        public IPage5GeneratedRemoteObject(IPage5 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // DispatcherService is read from the service library here, so a null serviceLibrary
            // throws NullReferenceException at construction.
            _uiDispatcher = serviceLibrary.DispatcherService;

        }

        
        

        /// <summary>
        /// Forwards to IPage3.SetAttribute with key and value unchanged; the cast throws
        /// InvalidCastException if the wrapped object does not implement IPage3.
        /// </summary>
        public void SetAttribute_872121901(string key, string value)
        {
            ((IPage3)this._baseObject).SetAttribute(key, value);
        }
        
        /// <summary>
        /// Disposes the wrapped page itself through IDisposable and leaves this object's
        /// dictionaries and lease untouched.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)this._baseObject).Dispose();
        }
        
        public void RegisterContentHeaderRefreshIPage5Event(ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Pairs the caller's event remote object with an adapter; the adapter's Handler is
            // what gets attached to ContentHeaderRefresh below.
            ContentHeaderRefreshIPage5EventGeneratedAdapter adapter = new ContentHeaderRefreshIPage5EventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            // Dictionary.Add throws ArgumentException for a remote object that is already
            // registered, before any handler is attached, so the event never gets a second
            // subscription from it.
            this._ContentHeaderRefreshIPage5Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((IPage2)this._baseObject).ContentHeaderRefresh += new System.EventHandler(adapter.Handler);
        }
        
        public void UnregisterContentHeaderRefreshIPage5Event(ContentHeaderRefreshIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            ContentHeaderRefreshIPage5EventGeneratedAdapter adapter;
            // An unknown remote object leaves adapter null and the method returns without touching
            // the event.
            this._ContentHeaderRefreshIPage5Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            ((IPage2)this._baseObject).ContentHeaderRefresh -= new System.EventHandler(adapter.Handler);
            // The -= above works with a new delegate because delegate equality compares target and
            // method, so it matches the adapter.Handler attached earlier; the entry is dropped
            // only after detaching.
            this._ContentHeaderRefreshIPage5Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public void RegisterPropertyChangedIPage5Event(PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage5EventGeneratedAdapter adapter = new PropertyChangedIPage5EventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            // Same sequence as for ContentHeaderRefresh but on
            // INotifyPropertyChanged.PropertyChanged; a duplicate remote object throws here before
            // subscribing.
            this._PropertyChangedIPage5Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
        }

        public void UnregisterPropertyChangedIPage5Event(PropertyChangedIPage5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPage5EventGeneratedAdapter adapter;
            this._PropertyChangedIPage5Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // Never-registered or already-removed remote objects are ignored.
            if ((adapter == null))
            {
                return;
            }
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
            this._PropertyChangedIPage5Dictionary.Remove(eventGeneratedRemoteObject);
        }
        

        public string PageNotificationToolTip
        {
            get
            {
                // This is the only member read through IPage5 directly, without a cast.
                return this._baseObject.PageNotificationToolTip;
            }
        }
        

        public bool IsSafety
        {
            get
            {
                // IsSafety, IsSafetyActive and SafetyPageStatus are read-only and read from IPage4
                // on every access, with nothing cached.
                return ((IPage4)this._baseObject).IsSafety;
            }
        }
        

        public bool IsSafetyActive
        {
            get
            {
                return ((IPage4)this._baseObject).IsSafetyActive;
            }
        }
        

        public Zallevia.SuiteUI.Contract.SafetyPageStatus SafetyPageStatus
        {
            get
            {
                return ((IPage4)this._baseObject).SafetyPageStatus;
            }
        }
        

        public int MinHeight
        {
            get
            {
                // MinHeight and MinWidth come from IPage3 and are returned as is.
                return ((IPage3)this._baseObject).MinHeight;
            }
        }
        

        public int MinWidth
        {
            get
            {
                return ((IPage3)this._baseObject).MinWidth;
            }
        }
        

        public System.AddIn.Contract.IListContract<object> Attributes
        {
            get
            {
                // ToList copies the current attributes, so the returned contract does not follow
                // later changes to the page's attributes; each KeyValuePair goes out through
                // CreateRemoteObject and comes back through CreateAdapterObject.
                return CollectionAdapters.ToIListContract<System.Collections.Generic.KeyValuePair<string, string>, object>(((IPage3)this._baseObject).Attributes.ToList(), realValue => {
        return ((object)(this._serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<System.String, System.String>>(realValue)));
                    }, generatedRemoteObject => {
        return this._serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<System.String, System.String>>(generatedRemoteObject);
                    });
            }
        }
        

        /// <summary>
        /// IsUndocked and the three count properties are the only writable properties; their
        /// setters hand the value to IPage2 without any range check, so even a negative count
        /// reaches the page as is.
        /// </summary>
        public bool IsUndocked
        {
            get
            {
                return ((IPage2)this._baseObject).IsUndocked;
            }
            set
            {
                ((IPage2)this._baseObject).IsUndocked = value;
            }
        }
        

        public int ErrorCount
        {
            get
            {
                return ((IPage2)this._baseObject).ErrorCount;
            }
            set
            {
                ((IPage2)this._baseObject).ErrorCount = value;
            }
        }
        

        public int WarningCount
        {
            get
            {
                return ((IPage2)this._baseObject).WarningCount;
            }
            set
            {
                ((IPage2)this._baseObject).WarningCount = value;
            }
        }
        

        public int InfoCount
        {
            get
            {
                return ((IPage2)this._baseObject).InfoCount;
            }
            set
            {
                ((IPage2)this._baseObject).InfoCount = value;
            }
        }
       

        public System.Guid Id
        {
            get
            {
                // The IPage members from here on are read-only and query the page on every read.
                return ((IPage)this._baseObject).Id;
            }
        }
        

        public string Name
        {
            get
            {
                return ((IPage)this._baseObject).Name;
            }
        }
        

        public string IconKey
        {
            get
            {
                return ((IPage)this._baseObject).IconKey;
            }
        }
        

        public bool IsUndockAllowed
        {
            get
            {
                return ((IPage)this._baseObject).IsUndockAllowed;
            }
        }
        

        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return ((IPage)this._baseObject).ContentHeader;
            }
        }
        

        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return ((IPage)this._baseObject).Content;
            }
        }
        

        public Zallevia.SuiteUI.Contract.PageStatus Status
        {
            get
            {
                return ((IPage)this._baseObject).Status;
            }
        }
        

        public string StatusMessage
        {
            get
            {
                return ((IPage)this._baseObject).StatusMessage;
            }
        }
        

        public int IssueCount
        {
            get
            {
                return ((IPage)this._baseObject).IssueCount;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // False from the start if the constructor was given a null baseObject.
            return (this._baseObject != null);
        }
        
        protected override void OnFinalRevoke()
        {
            // The base revoke runs first, then this object's lease sponsorship is released.
            base.OnFinalRevoke();
            // When there is no lease, GetLifetimeService returns null and the cleanup below is
            // skipped.
            System.Runtime.Remoting.Lifetime.ILease liLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if ((liLease != null))
            {
                try
                {
                    // Removes this object as a sponsor of its own lease; any exception is
                    // swallowed so the revoke still completes.
                    liLease.Unregister(this);
                }
                catch
                {
                }
                /*
                The StandardMarshalObject ILease implementation does not dispose handlers when it is disconnected. So use a bit of reflection
                to force the internal handlers to be disposed.
                */
                System.Reflection.MethodInfo removeProc = liLease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                // FirstOrDefault yields null when the lease type has no non-public instance method
                // named Cancel, and the null-conditional call then does nothing; otherwise the
                // first match found is invoked with no arguments.
                removeProc?.Invoke(liLease, null);
            }
        }
    }

    #endregion
}
