/*
 * Wraps an IPageIoMapping so it can be reached across the add-in contract boundary, forwarding
 * each property to the wrapped object. The IPage members go through an explicit cast to IPage.
 * PropertyChanged subscriptions arrive from IPageIoMappingGeneratedAdapter as
 * PropertyChangedIPageIoMappingEventGeneratedRemoteObject instances. Each one is paired with a
 * PropertyChangedIPageIoMappingEventGeneratedAdapter whose Handler is attached to the wrapped
 * object's event. When the event fires, Handler copies the args into
 * SerializeablePropertyChangedEventArgs and calls Invoke on the caller's wrapper. OnFinalRevoke
 * drops this object's lease sponsorship when the last lifetime token is revoked.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.RemoteObjectGenerator'

    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.ComponentModel;
    using System.Linq;

    public class IPageIoMappingGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        #region Field Members

        /// <summary>
        /// Every member forwards to this object; IsGeneratedPipeElementValid reports whether it is
        /// non-null.
        /// </summary>
        private IPageIoMapping _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;


        /// <summary>
        /// One entry per registered event remote object, holding the adapter whose Handler is
        /// attached, so unregister can detach exactly that handler.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIPageIoMappingEventGeneratedRemoteObject, PropertyChangedIPageIoMappingEventGeneratedAdapter> _PropertyChangedIPageIoMappingDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIPageIoMappingEventGeneratedRemoteObject, PropertyChangedIPageIoMappingEventGeneratedAdapter>();
        #endregion

        #region Constructor

        public IPageIoMappingGeneratedRemoteObject(IPageIoMapping baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            // A null serviceLibrary throws NullReferenceException here, since DispatcherService is
            // read from it.
            _uiDispatcher = serviceLibrary.DispatcherService;

        }


        #endregion
        /// <summary>
        /// Disposes the wrapped object and is reached from IPageIoMappingGeneratedAdapter.Dispose;
        /// an object that does not implement IDisposable makes the cast throw InvalidCastException.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)this._baseObject).Dispose();
        }

        #region Event Methods

        public void RegisterPropertyChangedIPageIoMappingEvent(PropertyChangedIPageIoMappingEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // The event adapter takes a ContractHandle on the event remote object, keeping it
            // alive while the subscription exists.
            PropertyChangedIPageIoMappingEventGeneratedAdapter adapter = new PropertyChangedIPageIoMappingEventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            // Add throws ArgumentException for a remote object already registered, before the
            // handler is attached; the caller's add accessor sends each distinct delegate only
            // once.
            this._PropertyChangedIPageIoMappingDictionary.Add(eventGeneratedRemoteObject, adapter);
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
        }

        public void UnregisterPropertyChangedIPageIoMappingEvent(PropertyChangedIPageIoMappingEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPageIoMappingEventGeneratedAdapter adapter;
            // An unknown remote object leaves adapter null and nothing is detached.
            this._PropertyChangedIPageIoMappingDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
            // The -= above matches because a new delegate over the same adapter.Handler equals the
            // attached one; removing the entry afterwards also drops this dictionary's reference
            // to the adapter and its handle.
            this._PropertyChangedIPageIoMappingDictionary.Remove(eventGeneratedRemoteObject);
        }
        #endregion

        #region Remoted Methods

        public Zallevia.SuiteUI.Contract.ViewReference LeftContent
        {
            get
            {
                // LeftContent and TopContent are read-only, while MarginBottom and MarginRight
                // pass values both ways unchanged with no range check here.
                return this._baseObject.LeftContent;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference TopContent
        {
            get
            {
                return this._baseObject.TopContent;
            }
        }

        public int MarginBottom
        {
            get
            {
                return this._baseObject.MarginBottom;
            }
            set
            {
                this._baseObject.MarginBottom = value;
            }
        }

        public int MarginRight
        {
            get
            {
                return this._baseObject.MarginRight;
            }
            set
            {
                this._baseObject.MarginRight = value;
            }
        }

        public System.Guid Id
        {
            get
            {
                // The IPage members below cast to IPage on every read, whereas IPageIoMapping's
                // own members need no cast.
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).Id;
            }
        }

        public string Name
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).Name;
            }
        }

        public string IconKey
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).IconKey;
            }
        }

        public bool IsUndockAllowed
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).IsUndockAllowed;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).ContentHeader;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).Content;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).Status;
            }
        }

        public string StatusMessage
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).StatusMessage;
            }
        }

        public int IssueCount
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.IPage)this._baseObject).IssueCount;
            }
        }

        #endregion

        #region Internal Methods

        public bool IsGeneratedPipeElementValid()
        {
            return (this._baseObject != null);
        }
        #endregion

        #region  LifetimeService
        protected override void OnFinalRevoke()
        {
            // The base revoke runs before the lease cleanup.
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease liLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if ((liLease != null))
            {
                try
                {
                    // Removes this object as a sponsor of its own lease; failures are ignored so
                    // the revoke finishes.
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
                // With no non-public instance method named Cancel on the lease type, removeProc is
                // null and nothing is called; otherwise the first match is invoked without
                // arguments.
                removeProc?.Invoke(liLease, null);
            }
        }
        #endregion
    }

    #endregion
}
