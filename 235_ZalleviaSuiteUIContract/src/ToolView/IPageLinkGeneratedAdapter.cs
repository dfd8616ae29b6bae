/*
 * Gives the caller an IPageLink backed by an IPageLinkGeneratedRemoteObject across the contract
 * boundary, forwarding every property to it. Values that are themselves contract objects are
 * converted on the way in. Page goes through IPageObjectCreator0.CreateGeneratedAdapter, and
 * Children through CollectionAdapters.ToIList using the service library's adapter and
 * remote-object factories. Lifetime and PropertyChanged handling follow
 * IPageIoMappingGeneratedAdapter: a ContractHandle is held until Destroy, and each subscribed
 * delegate gets one PropertyChangedIPageLinkEventGeneratedRemoteObject.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.AdapterGenerator'

    using System;
    using System.AddIn.Pipeline;
    using System.Linq.Expressions;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;

    public class IPageLinkGeneratedAdapter : IPageLink, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, IGeneratedTypesBase
    {
        #region Field Members

        /// <summary>
        /// Lifetime token on the remote object, taken in the constructor and released by Destroy;
        /// null for a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IPageLinkGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Keyed by subscriber delegate, so remove with an equal delegate finds the wrapper to
        /// unregister and dispose.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPageLinkEventGeneratedRemoteObject> _PropertyChangedIPageLinkDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPageLinkEventGeneratedRemoteObject>();
        #endregion

        #region Constructor

        public IPageLinkGeneratedAdapter(IPageLinkGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject == null) ? null : new ContractHandle(remoteObject));
        }

        #endregion

        public void Dispose()
        {
            // Disposes the link on the remote side; the handle stays until Destroy.
            this._remoteObject.Dispose_56182074();
        }

        #region Event Implementations

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (this._PropertyChangedIPageLinkDictionary.ContainsKey(value))
                {
                    return;
                }
                // Subscribing the same delegate twice is ignored before any remote
                // registration.
                PropertyChangedIPageLinkEventGeneratedRemoteObject handler = new PropertyChangedIPageLinkEventGeneratedRemoteObject(this, value, this._serviceLibrary);
                this._PropertyChangedIPageLinkDictionary.Add(value, handler);
                // The wrapper is stored before it is registered; callbacks arrive with this
                // adapter as the sender.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterPropertyChangedIPageLinkEvent(handler));
            }
            remove
            {
                PropertyChangedIPageLinkEventGeneratedRemoteObject handler;
                this._PropertyChangedIPageLinkDictionary.TryGetValue(value, out handler);
                // Delegates that were never added are ignored without any remote call.
                if ((handler == null))
                {
                    return;
                }

                // After remote unregistration, the Dispose below clears the wrapper's delegate, so
                // any later Invoke on it does nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterPropertyChangedIPageLinkEvent(handler));
                this._PropertyChangedIPageLinkDictionary.Remove(value);
                ((System.IDisposable)handler)?.Dispose();
            }
        }
        #endregion

        #region Adapter Methods

        public System.Guid Id
        {
            get
            {
                return this._remoteObject.Id;
            }
        }

        public string NavigationKey
        {
            get
            {
                return this._remoteObject.NavigationKey;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.IPage Page
        {
            get
            {
                // The remote Page is converted by IPageObjectCreator0.CreateGeneratedAdapter on
                // every read, with nothing cached here, and the result is cast to IPage.
                return (Zallevia.SuiteUI.Contract.ToolView.IPage)IPageObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Page, this._serviceLibrary);
            }
        }

        public System.Collections.Generic.IEnumerable<Zallevia.SuiteUI.Contract.ToolView.IPageLink> Children
        {
            get
            {
                // Each contract element becomes an IPageLink through CreateAdapterObject, and
                // values going the other way pass through CreateRemoteObject, so nested links are
                // wrapped the same way at every level.
                return CollectionAdapters.ToIList<object, Zallevia.SuiteUI.Contract.ToolView.IPageLink>(this._remoteObject.Children, generatedRemoteObject => {
                    return this._serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IPageLink>(generatedRemoteObject);
                }, adapter => {
                    return ((object)(this._serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IPageLink>(adapter)));
                });
            }
        }

        public bool IsExpanded
        {
            get
            {
                // IsExpanded and IsEnabled are the only settable members and write straight to the
                // remote object.
                return this._remoteObject.IsExpanded;
            }
            set
            {
                this._remoteObject.IsExpanded = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return this._remoteObject.IsEnabled;
            }
            set
            {
                this._remoteObject.IsEnabled = value;
            }
        }
        #endregion

        public bool IsGeneratedPipeElementValid()
        {
            return (this._remoteObject != null);
        }

        public void Destroy()
        {
            try
            {
                // Exceptions from releasing the handle are swallowed, so the remote reference is
                // still cleared and IsGeneratedPipeElementValid turns false.
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        ~IPageLinkGeneratedAdapter()
        {
            // Lets collection release the lifetime token when Destroy was never called.
            this.Destroy();
        }
    }

    #endregion
}
