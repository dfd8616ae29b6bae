namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>The event generated remote object for the ClosingRequired event from the ICustomDialog in the contract assembly.</summary>
    public class ClosingRequiredICustomDialogEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable
    {

    /// <summary>Gets the sender adapter of the generated type.</summary>
        private ICustomDialogGeneratedAdapter _wrappedObject;

    /// <summary>Gets the service type library of the generated type.</summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    /// <summary>Gets the event handler of the generated type.</summary>
            private System.EventHandler _eventHandler;

    /// <summary>Initializes a new instance of the <see cref="ClosingRequiredICustomDialogEventGeneratedRemoteObject"/> class.</summary>
    /// <param name="wrappedObject">The wrapped object.</param>
    /// <param name="eventHandler">The event handler.</param>
    /// <param name="serviceLibrary">The service type library.</param>
        public ClosingRequiredICustomDialogEventGeneratedRemoteObject(ICustomDialogGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

    /// <summary>Invokes the event of the remote object.</summary>
    /// <param name="args">The arguments.</param>
        public void Invoke(System.EventArgs args)
        {
                _eventHandler?.Invoke(_wrappedObject, args);
        }

    #region IDisposable Members

            /// <summary>Releases resources associated with this object.</summary>
            /// <seealso cref="M:System.IDisposable.Dispose()"/>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            /// <summary>Releases unmanaged and managed resources.</summary>
            /// <param name="disposing"><c>true</c> releases both managed and unmanaged resources; <c>false</c> releases only unmanaged resources.
            /// </param>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _eventHandler = null;
                    _wrappedObject = null;
                    var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                    if (lease != null)
                    {
                        try
                        {
                            lease.Unregister(this);
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
            }
    #endregion
    }
}
