/*
 * Carries one PropertyChanged subscriber from IPageLinkGeneratedAdapter to the remote side. The
 * adapter creates one of these per delegate and registers it, and the remote side calls Invoke
 * when the wrapped link raises the event. Invoke raises the stored delegate with the adapter as
 * sender. Dispose, called from the adapter's remove accessor, clears both references and
 * unregisters this object as a sponsor of its lease.
 */
namespace Zallevia.SuiteUI.Contract.ToolView
{
    #region Source 'System.AddIn.Pipeline.RemoteObjectGenerator'

    using System;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.ComponentModel;

    public class PropertyChangedIPageLinkEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, IDisposable
    {
        private IPageLinkGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIPageLinkEventGeneratedRemoteObject(IPageLinkGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // After Dispose the delegate is null, so Invoke does nothing.
            this._eventHandler?.Invoke(this._wrappedObject, args);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work; with false nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._eventHandler = null;
                this._wrappedObject = null;
                // When GetLifetimeService returns null, the sponsor unregistration is skipped.
                System.Runtime.Remoting.Lifetime.ILease liLease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if ((liLease != null))
                {
                    try
                    {
                        // Exceptions from unregistering are ignored, so Dispose does not throw
                        // from here.
                        liLease.Unregister(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    #endregion
}
