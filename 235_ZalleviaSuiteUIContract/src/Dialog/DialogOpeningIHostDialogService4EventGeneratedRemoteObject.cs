/*
 * Carries an EventHandler across the add-in boundary as a ContractBase object. Invoke raises the
 * handler with the stored adapter as sender and the given arguments. Dispose drops both references
 * and unregisters from any remoting lease, and after that Invoke does nothing.
 */
using System;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class DialogOpeningIHostDialogService4EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IHostDialogService4GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public DialogOpeningIHostDialogService4EventGeneratedRemoteObject(IHostDialogService4GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args)
        {
            // The caller's sender is never used: the stored adapter stands as sender, and a null
            // handler makes the call a no-op.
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

                // GetLifetimeService can return null when the object has no lease, so the lease is
                // checked before it is unregistered.
                ILease lifetimeset = (ILease)GetLifetimeService();
                if (lifetimeset != null)
                {

                    try
                    {
                        lifetimeset.Unregister(this);
                    }
                    catch
                    {
                        // Ignore errors due to lease manager not existing.
                    }
                }
            }
        }
    }
}
