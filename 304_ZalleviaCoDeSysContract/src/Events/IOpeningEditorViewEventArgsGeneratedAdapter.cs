namespace Zallevia.CoDeSys.Contract.Events
{
  using System;


  /// <summary>
  ///   Adapter implementation for the interface IOpeningEditorViewEventArgs.
  ///   <para>
  ///     EventArgs-object for IeventBroker-Event: Opening an view.
  ///
  ///     IWorkspaceManagerService-Implementation has to throw this Event (Creation of Workspacedesktop should cancel all Events of this Type,
  ///     because no other view can't be opened during loading of a workspace).
  /// </para>
  /// </summary>
  public class IOpeningEditorViewEventArgsGeneratedAdapter : global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs, global::Zallevia.CoDeSys.Contract.ICancelEventArgs, global::Zallevia.CoDeSys.Contract.ICancelDataEventArgs, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    public IOpeningEditorViewEventArgsGeneratedAdapter(global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      // The contract handle acquires a lifetime token that keeps the remote event arguments alive
      // in the other domain while this adapter holds them; a null remote object gets no handle.
      this._handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
    }

    // Handle of the contract, to avoid garbage collecting from remote side
    private System.AddIn.Pipeline.ContractHandle _handle;

    // Service type library from which the set of available types is queried
    private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Remote object to pass method calls, etc to
    private global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedRemoteObject _remoteObject;

    public void Cancel(string reason)
    {
      // Cancelling goes through to the host-side event arguments, so Canceled and CancelReason
      // read afterwards through this adapter reflect the change.
      _remoteObject.Cancel_1752456435(reason);
    }

    /// <summary>
    ///   Accessor for the ‘ObjectGuid’ property value (type global::System.Guid).
    /// </summary>
    public System.Guid ObjectGuid
    {
      get
      {
        // Every property read is a cross-domain call, so repeated reads reach the remote object
        // each time rather than a cached value.
        return _remoteObject.ObjectGuid;
      }
    }

    /// <summary>
    ///   Accessor for the ‘WorkspaceInstanceId’ property value (type global::System.Guid).
    /// </summary>
    public System.Guid WorkspaceInstanceId
    {
      get
      {
        return _remoteObject.WorkspaceInstanceId;
      }
    }

    /// <summary>
    ///   Accessor for the ‘Canceled’ property value (type System.Boolean).
    ///   <para>
    ///     Gets the canceled state of the event arguments.
    ///
    ///     If an event is canceled then all consumers should ignore the event.
    /// </para>
    /// </summary>
    public bool Canceled
    {
      get
      {
        return _remoteObject.Canceled;
      }
    }

    /// <summary>
    ///   Accessor for the ‘CancelReason’ property value (type System.String).
    ///   <para>
    /// Gets the textual reason of the cancelation.
    /// </para>
    /// </summary>
    public string CancelReason
    {
      get
      {
        return _remoteObject.CancelReason;
      }
    }

    /// <summary>States whether the adapted remote object is still valid.</summary>
    public bool IsGeneratedPipeElementValid()
    {
      // Becomes false once Destroy has run, because Destroy clears the remote object reference.
      return _remoteObject != null;
    }

    /// <summary>Revokes the remote object and deactivates this adapter for future use.</summary>
    public void Destroy()
    {
      // Disposing the handle releases the lifetime token so the remote event arguments can be
      // revoked.
      try {
        _handle.Dispose();
      }
      catch (Exception ex) // Reduce risk of handle being disposed at same time
      {
      }
      // After this, Cancel and every property getter throw a NullReferenceException, since they do
      // not check the reference.
      _remoteObject = null;
    }

    /// <summary>
    /// The finalizer releases the handle when the adapter is collected without an explicit Destroy
    /// call.
    /// </summary>
    ~IOpeningEditorViewEventArgsGeneratedAdapter()
    {
      Destroy();
    }
  }
}
