/*
 * Lets code on one side of the add-in boundary use a progress dialog on the other side through
 * IProgressDialog. IProgressDialogGeneratedAdapter forwards every property and method to an
 * IProgressDialogGeneratedRemoteObject, keeping only its event dictionaries locally. For each
 * local handler it creates a ContractBase callback object and registers it remotely. The event
 * adapter classes wrap such a callback and relay a raised event to its Invoke, which calls the
 * local handler with the dialog adapter as sender. Removing a handler unregisters and disposes its
 * callback, and Destroy or the finalizer releases the contract handle.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract.Dialog;
using System.ComponentModel;
using System.AddIn.Pipeline;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Subscribes in place of a local handler: Handler has the EventHandler shape and passes only
    /// the arguments on to the callback's Invoke, dropping the sender.
    /// </summary>
    [GeneratedTypes]
    public class CompletedIProgressDialogEventGeneratedAdapter
    {
        private readonly CompletedIProgressDialogEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Created only for a non-null callback; holding it keeps a lifetime token on the callback
        /// contract for as long as the handle is not disposed.
        /// </summary>
        private ContractHandle _handle;

        public CompletedIProgressDialogEventGeneratedAdapter(CompletedIProgressDialogEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }
    }


    /// <summary>
    /// Counterpart of the Completed adapter for PropertyChanged; Handler wraps the arguments in
    /// SerializeablePropertyChangedEventArgs before forwarding.
    /// </summary>
    [GeneratedTypes]
    public class PropertyChangedIProgressDialogEventGeneratedAdapter
    {
        private readonly PropertyChangedIProgressDialogEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedIProgressDialogEventGeneratedAdapter(PropertyChangedIProgressDialogEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }

    /// <summary>
    /// Local face of a remote progress dialog; the handle is taken in the constructor only for a
    /// non-null remote object, and Destroy releases it.
    /// </summary>
    [GeneratedTypes]
    public class IProgressDialogGeneratedAdapter : IProgressDialog, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IProgressDialogGeneratedRemoteObject _remoteObject;

        public IProgressDialogGeneratedAdapter(IProgressDialogGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #region remote adapter methods

        /// <summary>Executed on the remote host.</summary>
        [AllowNonGeneratedCode]
        public void CancelProgress()
        {
            // Forwarded directly; like every member here, it throws NullReferenceException once
            // Destroy has set the remote object to null.
            _remoteObject.CancelProgress_1101109742();
        }

        public void Dispose()
        {
            // Forwards to the remote Dispose_56182074; the contract handle is left alone and is
            // released only by Destroy.
            _remoteObject.Dispose_56182074();
        }

        #endregion

        #region events

        private readonly System.Collections.Generic.Dictionary<System.EventHandler, CompletedIProgressDialogEventGeneratedRemoteObject> _CompletedIProgressDialogDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, CompletedIProgressDialogEventGeneratedRemoteObject>();
        /// <summary>
        /// Each local handler gets its own remote callback object, keyed by the delegate instance.
        /// Adding the same delegate twice is ignored before anything is registered
        /// remotely.
        /// </summary>
        public event System.EventHandler Completed
        {
            add
            {
                if (_CompletedIProgressDialogDictionary.ContainsKey(value))
                {
                    return;
                }
                // The callback holds this adapter and the handler; it is this object, not the
                // delegate, that is registered remotely.
                var eventGeneratedRemoteObject = new CompletedIProgressDialogEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The entry is recorded locally before the remote Register call is attempted.
                _CompletedIProgressDialogDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterCompletedIProgressDialogEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                // A handler that was never added gives a null lookup result and is ignored.
                _CompletedIProgressDialogDictionary.TryGetValue(value, out var eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }

                // Teardown runs in this order: unregister remotely, forget locally, then dispose.
                // Disposing clears the callback's handler, so an Invoke that still arrives
                // afterwards does nothing.
                Env.SafeInvoke(() => _remoteObject.UnregisterCompletedIProgressDialogEvent(eventGeneratedRemoteObject));
                _CompletedIProgressDialogDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }

        private readonly System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIProgressDialogEventGeneratedRemoteObject> _PropertyChangedIProgressDialogDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIProgressDialogEventGeneratedRemoteObject>();
        /// <summary>
        /// Same per-delegate keying as Completed: adding a handler already present is ignored, and
        /// each new handler gets its own PropertyChanged callback registered remotely.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIProgressDialogDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new PropertyChangedIProgressDialogEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIProgressDialogDictionary.Add(value, eventGeneratedRemoteObject);
                Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIProgressDialogEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                // Unknown handlers are ignored; known ones go through the same unregister, remove
                // and dispose sequence as Completed.
                _PropertyChangedIProgressDialogDictionary.TryGetValue(value, out var eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }

                Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIProgressDialogEvent(eventGeneratedRemoteObject));
                _PropertyChangedIProgressDialogDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// This property and the ones after it make a remote call on every get and set; nothing is
        /// cached in the adapter.
        /// </summary>
        public string Caption
        {
            get
            {
                return _remoteObject.Caption;
            }
            set
            {
                _remoteObject.Caption = value;
            }
        }

        public string Message
        {
            get
            {
                return _remoteObject.Message;
            }
            set
            {
                _remoteObject.Message = value;
            }
        }

        public bool IsProgressVisible
        {
            get
            {
                return _remoteObject.IsProgressVisible;
            }
            set
            {
                _remoteObject.IsProgressVisible = value;
            }
        }

        public double ProgressPercent
        {
            get
            {
                return _remoteObject.ProgressPercent;
            }
            set
            {
                _remoteObject.ProgressPercent = value;
            }
        }

        public bool IsCancelPossible
        {
            get
            {
                return _remoteObject.IsCancelPossible;
            }
            set
            {
                _remoteObject.IsCancelPossible = value;
            }
        }

        public bool HasCompleted
        {
            get
            {
                return _remoteObject.HasCompleted;
            }
            set
            {
                _remoteObject.HasCompleted = value;
            }
        }
        #endregion

        #region IGeneratedTypesBase methods

        /// <summary>
        /// Becomes false after Destroy, or from the start when the constructor got a null remote
        /// object.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        #endregion

        /// <summary>
        /// Releases the contract handle and drops the remote object. Any exception from Dispose is
        /// swallowed, including the one raised when the constructor got a null remote object and no
        /// handle exists.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception) { }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalization runs Destroy, so the handle is released even when no caller invokes it
        /// explicitly.
        /// </summary>
        ~IProgressDialogGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Completed callback passed across the boundary; Invoke raises the stored local handler with
    /// the dialog adapter as sender.
    /// </summary>
    [GeneratedTypes]
    public class CompletedIProgressDialogEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IProgressDialogGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CompletedIProgressDialogEventGeneratedRemoteObject(IProgressDialogGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // After Dispose the handler is null and this call does nothing.
            this._eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears both references, then removes the object from its own lease's sponsors; with no
        /// lease it stops there, and an exception from Unregister is ignored.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;

                ILease lease = (ILease)GetLifetimeService();
                if (lease == null)
                {
                    return;
                }

                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
            }

        }
    }


    /// <summary>
    /// Same as the Completed callback, but carrying PropertyChangedEventArgs to a
    /// PropertyChangedEventHandler.
    /// </summary>
    [GeneratedTypes]
    public class PropertyChangedIProgressDialogEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IProgressDialogGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIProgressDialogEventGeneratedRemoteObject(IProgressDialogGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            this._eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same teardown as the Completed callback: references are cleared first, then the lease
        /// sponsorship is removed if a lease exists.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;

                ILease lease = (ILease)GetLifetimeService();
                if (lease == null)
                {
                    return;
                }

                try
                {
                    lease.Unregister(this);
                }
                catch
                {
                }
            }

        }
    }
}

#pragma warning restore
