/*
 * Presents a remote custom dialog contract as a local ICustomDialog. Method calls and the Caption
 * and Content accessors are forwarded straight to the remote object. Each local ClosingRequired
 * subscriber is wrapped in its own event remote object, which is registered with the remote side
 * and later unregistered from it. Destroy releases the contract handle and clears the remote
 * reference, after which IsGeneratedPipeElementValid reports false.
 */
namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class ICustomDialogGeneratedAdapter : global::Zallevia.SuiteUI.Contract.Dialog.ICustomDialog, global::System.IDisposable, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        #region Fields

        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICustomDialogGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Keyed by the subscriber's delegate. Delegates compare equal by target and method, so an
        /// equal delegate passed to remove finds the same wrapper that add created.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.Dialog.ClosingRequiredICustomDialogEventGeneratedRemoteObject> _ClosingRequiredICustomDialogDictionary = new global::System.Collections.Generic.Dictionary<global::System.EventHandler, global::Zallevia.SuiteUI.Contract.Dialog.ClosingRequiredICustomDialogEventGeneratedRemoteObject>();

        #endregion

        #region Constructors

        public ICustomDialogGeneratedAdapter(ICustomDialogGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null instead of failing here, and
            // IsGeneratedPipeElementValid then reports false.
            _handle = remoteObject != null ? new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract)remoteObject) : null;
        }

        #endregion

        // Method calls
        public void FireClosingRequired()
        {
            _remoteObject.FireClosingRequired_1013648525();
        }

        /// <summary>
        /// Only forwards disposal to the remote object; the contract handle is released by Destroy
        /// or the finalizer, not here.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }

        // Event Proxies
        public event global::System.EventHandler ClosingRequired
        {
            add
            {
                if (_ClosingRequiredICustomDialogDictionary.ContainsKey(value))
                {
                    return;
                }
                var eventGeneratedRemoteObject = new global::Zallevia.SuiteUI.Contract.Dialog.ClosingRequiredICustomDialogEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Subscribing the same delegate twice is ignored, because the delegate is the
                // dictionary key.
                _ClosingRequiredICustomDialogDictionary.Add(value, eventGeneratedRemoteObject);
                // Registration goes through Env.SafeInvoke, unlike the property accessors and
                // method calls, which call the remote object directly.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterClosingRequiredICustomDialogEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                global::Zallevia.SuiteUI.Contract.Dialog.ClosingRequiredICustomDialogEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _ClosingRequiredICustomDialogDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                // Removing a delegate that was never added, or was already removed, does nothing.
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }
                // The remote side is told to unregister first, while the wrapper it knows is still
                // alive; the wrapper is then dropped from the map and disposed.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterClosingRequiredICustomDialogEvent(eventGeneratedRemoteObject));
                _ClosingRequiredICustomDialogDictionary.Remove(value);
                global::System.IDisposable disposable = (global::System.IDisposable)eventGeneratedRemoteObject;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }


        // Properties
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

        public global::Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return _remoteObject.Content;
            }
            set
            {
                _remoteObject.Content = value;
            }
        }

        // IGeneratedAdapter implementations
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // A null handle, left by a null remote object, throws here and is swallowed along
                // with any other disposal error, so Destroy always goes on to clear the reference.
                _handle.Dispose();
            }
            catch (global::System.Exception)
            {
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected, so the lifetime token is released even if
        /// Destroy is never called explicitly.
        /// </summary>
        ~ICustomDialogGeneratedAdapter()
        {
            this.Destroy();
        }
    }
}
