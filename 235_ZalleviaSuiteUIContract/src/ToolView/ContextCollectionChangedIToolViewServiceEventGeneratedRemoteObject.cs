using System;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the remote object for the ContextCollectionChanged event of the IToolViewService interface.
/// It passes the event raised on the other side of the pipeline to the attached handler.
/// </summary>
public class ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject : ContractBase, IDisposable
{
    private IToolViewServiceGeneratedAdapter _wrappedObject;
    private ServiceTypeLibrary _serviceLibrary;
    private EventHandler _eventHandler;

    public ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject(IToolViewServiceGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
    {
        _wrappedObject = wrappedObject;
        _eventHandler = eventHandler;
        _serviceLibrary = serviceLibrary;
    }

    /// <summary>
    /// The sender is the host-side service adapter. After Dispose the handler is null and the call
    /// does nothing.
    /// </summary>
    public void Invoke(EventArgs args)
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
    /// The references and the lease registration are released only on an explicit Dispose, never
    /// from a finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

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
        catch { /* don't care */ }
    }

    #endregion
}
}
