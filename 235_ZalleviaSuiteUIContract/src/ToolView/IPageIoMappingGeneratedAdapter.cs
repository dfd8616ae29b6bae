/*
 * Presents a page on the caller's side of the contract boundary by forwarding each IPageIoMapping
 * and IPage member to an IPageIoMappingGeneratedRemoteObject. The constructor takes a
 * ContractHandle on that remote object, which holds a lifetime token until Destroy releases it;
 * the finalizer also calls Destroy. Each PropertyChanged subscriber is wrapped in a
 * PropertyChangedIPageIoMappingEventGeneratedRemoteObject that is registered with the remote
 * object so the remote side can call back. The dictionary keyed by delegate lets remove find,
 * unregister and dispose that wrapper.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.AdapterGenerator'

    using System;
    using System.AddIn.Pipeline;
    using System.Linq.Expressions;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;

    public class IPageIoMappingGeneratedAdapter : IPageIoMapping, Zallevia.SuiteUI.Contract.ToolView.IPage, System.ComponentModel.INotifyPropertyChanged, System.IDisposable, IGeneratedTypesBase
    {
        #region Field Members

        /// <summary>
        /// Holds a lifetime token on the remote object while this adapter keeps it; null when the
        /// constructor got a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Set to null by Destroy, after which IsGeneratedPipeElementValid returns false.
        /// </summary>
        private IPageIoMappingGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Keyed by the subscriber's delegate; because delegates compare by target and method, an
        /// equal delegate passed to remove finds the same wrapper.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPageIoMappingEventGeneratedRemoteObject> _PropertyChangedIPageIoMappingDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIPageIoMappingEventGeneratedRemoteObject>();
        #endregion

        #region Constructor

        public IPageIoMappingGeneratedAdapter(IPageIoMappingGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject == null) ? null : new ContractHandle(remoteObject));
        }

        #endregion

        /// <summary>
        /// Disposes the page on the remote side through Dispose_56182074; it does not release
        /// _handle, which only Destroy does.
        /// </summary>
        public void Dispose()
        {
            this._remoteObject.Dispose_56182074();
        }

        #region Event Implementations

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (this._PropertyChangedIPageIoMappingDictionary.ContainsKey(value))
                {
                    return;
                }
                // A delegate already subscribed is ignored above, before anything
                // is registered remotely.
                PropertyChangedIPageIoMappingEventGeneratedRemoteObject handler = new PropertyChangedIPageIoMappingEventGeneratedRemoteObject(this, value, this._serviceLibrary);
                // The wrapper is recorded before the remote registration is attempted, so remove
                // can still locate and dispose it.
                this._PropertyChangedIPageIoMappingDictionary.Add(value, handler);
                // The wrapper carries this adapter, so callbacks raise the subscriber with this
                // adapter as the sender.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterPropertyChangedIPageIoMappingEvent(handler));
            }
            remove
            {
                PropertyChangedIPageIoMappingEventGeneratedRemoteObject handler;
                // A delegate that was never added leaves handler null, and remove returns without
                // any remote call.
                this._PropertyChangedIPageIoMappingDictionary.TryGetValue(value, out handler);
                if ((handler == null))
                {
                    return;
                }

                // Remote unregistration comes first; the Dispose below then clears the wrapper's
                // delegate and drops its lease sponsorship.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterPropertyChangedIPageIoMappingEvent(handler));
                this._PropertyChangedIPageIoMappingDictionary.Remove(value);
                ((System.IDisposable)handler)?.Dispose();
            }
        }
        #endregion

        #region Adapter Methods

        public Zallevia.SuiteUI.Contract.ViewReference LeftContent
        {
            get
            {
                // Every property reads or writes the remote object on each access with nothing
                // cached; only MarginBottom and MarginRight can be set.
                return this._remoteObject.LeftContent;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference TopContent
        {
            get
            {
                return this._remoteObject.TopContent;
            }
        }

        public int MarginBottom
        {
            get
            {
                return this._remoteObject.MarginBottom;
            }
            set
            {
                this._remoteObject.MarginBottom = value;
            }
        }

        public int MarginRight
        {
            get
            {
                return this._remoteObject.MarginRight;
            }
            set
            {
                this._remoteObject.MarginRight = value;
            }
        }

        public System.Guid Id
        {
            get
            {
                return this._remoteObject.Id;
            }
        }

        public string Name
        {
            get
            {
                return this._remoteObject.Name;
            }
        }

        public string IconKey
        {
            get
            {
                return this._remoteObject.IconKey;
            }
        }

        public bool IsUndockAllowed
        {
            get
            {
                return this._remoteObject.IsUndockAllowed;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return this._remoteObject.ContentHeader;
            }
        }

        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return this._remoteObject.Content;
            }
        }

        public Zallevia.SuiteUI.Contract.ToolView.PageStatus Status
        {
            get
            {
                return this._remoteObject.Status;
            }
        }

        public string StatusMessage
        {
            get
            {
                return this._remoteObject.StatusMessage;
            }
        }

        public int IssueCount
        {
            get
            {
                return this._remoteObject.IssueCount;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            // False once Destroy has run, or if the constructor got no remote object.
            return (this._remoteObject != null);
        }

        public void Destroy()
        {
            try
            {
                // Any exception from releasing the handle is swallowed, including the
                // NullReferenceException a null handle raises, so the remote reference is still
                // cleared.
                this._handle.Dispose();
            }
            catch (Exception)
            {
            }
            this._remoteObject = null;
        }

        ~IPageIoMappingGeneratedAdapter()
        {
            // Runs Destroy at collection so the lifetime token on the remote object is given back
            // even if Destroy was never called.
            this.Destroy();
        }
        #endregion
    }
    #endregion
}
