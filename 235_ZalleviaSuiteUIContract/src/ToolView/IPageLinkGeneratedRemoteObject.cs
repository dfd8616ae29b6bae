/*
 * Wraps an IPageLink so it can be reached across the contract boundary; it is the counterpart of
 * IPageLinkGeneratedAdapter. Scalar properties forward directly. Page is converted through
 * IPageObjectCreator0.CreateGeneratedRemoteObject, and Children is copied into a list exposed as
 * an IListContract whose elements are converted by the service library's factories.
 * PropertyChanged subscriptions from the adapter are paired with
 * PropertyChangedIPageLinkEventGeneratedAdapter instances attached to the wrapped link's event.
 * OnFinalRevoke releases the lease sponsorship once the last lifetime token is revoked.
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

    public class IPageLinkGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        #region Field Members

        /// <summary>
        /// Every member forwards to this link; it must implement IDisposable for Dispose_56182074
        /// and INotifyPropertyChanged for the event methods, or those casts throw
        /// InvalidCastException.
        /// </summary>
        private IPageLink _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;


        /// <summary>
        /// One adapter per registered event remote object; the stored adapter is the one whose
        /// Handler must be detached on unregister.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIPageLinkEventGeneratedRemoteObject, PropertyChangedIPageLinkEventGeneratedAdapter> _PropertyChangedIPageLinkDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIPageLinkEventGeneratedRemoteObject, PropertyChangedIPageLinkEventGeneratedAdapter>();
        #endregion

        #region Constructor

        public IPageLinkGeneratedRemoteObject(IPageLink baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            // A null serviceLibrary throws NullReferenceException here.
            _uiDispatcher = serviceLibrary.DispatcherService;

        }


        #endregion
        /// <summary>
        /// Disposes the wrapped link itself and is reached from IPageLinkGeneratedAdapter.Dispose.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable)this._baseObject).Dispose();
        }

        #region Event Methods

        public void RegisterPropertyChangedIPageLinkEvent(PropertyChangedIPageLinkEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPageLinkEventGeneratedAdapter adapter = new PropertyChangedIPageLinkEventGeneratedAdapter(eventGeneratedRemoteObject, this._serviceLibrary);
            // A duplicate remote object makes Add throw ArgumentException before the handler is
            // attached.
            this._PropertyChangedIPageLinkDictionary.Add(eventGeneratedRemoteObject, adapter);
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
        }

        public void UnregisterPropertyChangedIPageLinkEvent(PropertyChangedIPageLinkEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedIPageLinkEventGeneratedAdapter adapter;
            // Unknown remote objects leave adapter null and are ignored.
            this._PropertyChangedIPageLinkDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if ((adapter == null))
            {
                return;
            }
            ((System.ComponentModel.INotifyPropertyChanged)this._baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
            // The new delegate in the -= above equals the attached one because both target
            // adapter.Handler, so the subscription is removed before the entry goes.
            this._PropertyChangedIPageLinkDictionary.Remove(eventGeneratedRemoteObject);
        }
        #endregion

        #region Remoted Methods

        public System.Guid Id
        {
            get
            {
                return this._baseObject.Id;
            }
        }

        public string NavigationKey
        {
            get
            {
                return this._baseObject.NavigationKey;
            }
        }

        public object Page
        {
            get
            {
                // The page is converted for the contract on every read and returned as object;
                // IPageLinkGeneratedAdapter converts it back with CreateGeneratedAdapter.
                return IPageObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.Page, this._serviceLibrary);
            }
        }

        public System.AddIn.Contract.IListContract<object> Children
        {
            get
            {
                // ToList snapshots the children at the time of the read, so later changes to the
                // link's children do not show in this contract; each IPageLink goes out through
                // CreateRemoteObject and comes back through CreateAdapterObject.
                return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.IPageLink, object>(this._baseObject.Children.ToList(), realValue => {
        return ((object)(this._serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IPageLink>(realValue)));
                    }, generatedRemoteObject => {
        return this._serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IPageLink>(generatedRemoteObject);
                    });
            }
        }

        public bool IsExpanded
        {
            get
            {
                // IsExpanded and IsEnabled are the settable members and pass values to the link
                // unchanged.
                return this._baseObject.IsExpanded;
            }
            set
            {
                this._baseObject.IsExpanded = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this._baseObject.IsEnabled;
            }
            set
            {
                this._baseObject.IsEnabled = value;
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
            // The base revoke runs before the lease cleanup below.
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease liLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
            if ((liLease != null))
            {
                try
                {
                    // Failures while unregistering the sponsor are ignored so the revoke
                    // completes.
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
                // Nothing is called when the lease type has no non-public instance method named
                // Cancel.
                removeProc?.Invoke(liLease, null);
            }
        }
        #endregion
    }

    #endregion
}
