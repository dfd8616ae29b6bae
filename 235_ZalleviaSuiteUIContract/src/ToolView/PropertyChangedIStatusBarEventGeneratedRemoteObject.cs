using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the remote object for the PropertyChanged event of the IStatusBar interface.
/// It passes the event raised on the other side of the pipeline to the attached handler.
/// </summary>
public class PropertyChangedIStatusBarEventGeneratedRemoteObject : ContractBase, IDisposable
{
    private IStatusBarGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private PropertyChangedEventHandler _eventHandler;

    public PropertyChangedIStatusBarEventGeneratedRemoteObject(IStatusBarGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
    {
        _wrappedObject = wrappedObject;
        _eventHandler = eventHandler;
        _serviceLibrary = serviceLibrary;
    }

    /// <summary>
    /// The sender passed on is the host-side adapter, not the remote object. After Dispose the
    /// handler is null and the call is dropped.
    /// </summary>
    public void Invoke(PropertyChangedEventArgs args)
    {
        _eventHandler?.Invoke(_wrappedObject, args);
    }

    #region IDisposable implementation

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only explicit disposal clears the references and the lease. A finalizer call, where
    /// disposing is false, does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        _eventHandler = null;
        _wrappedObject = null;

        // Unregistering the sponsor lets the remoting lease expire, so the remote object can be
        // collected.
        ILease lease = (ILease)GetLifetimeService();
        if (lease == null)
        {
            return;
        }

        try
        {
            lease.Unregister(this);
        }
        catch { /* don't care */ }
    }

    #endregion
}
}
