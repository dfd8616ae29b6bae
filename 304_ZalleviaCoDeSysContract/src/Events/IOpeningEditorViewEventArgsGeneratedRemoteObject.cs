namespace Zallevia.CoDeSys.Contract.Events
{
  using System;
  using System.Linq;


  /// <summary>
  ///   Remote object implementation for the interface IOpeningEditorViewEventArgs.
  ///   <para>
  ///     EventArgs-object for IeventBroker-Event: Opening an view.
  ///
  ///     IWorkspaceManagerService-Implementation has to throw this Event (Creation of Workspacedesktop should cancel all Events of this Type,
  ///     because no other view can't be opened during loading of a workspace).
  /// </para>
  /// </summary>
  public class IOpeningEditorViewEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// Reads the dispatcher service immediately, so a null service library throws here rather than
    /// later.
    /// </summary>
    public IOpeningEditorViewEventArgsGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Base object which is called
    private Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs _baseObject;

    // Service type library from which the set of available types is queried
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Service for determining if current thread the thread of the UI dispatcher
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

    public void Cancel_1752456435(string reason)
    {
      // Cancellation changes the shared host-side event arguments, so all consumers that read
      // Canceled afterwards see it, not only this add-in.
      _baseObject.Cancel(reason);
    }

    /// <summary>
    ///   Accessor for the ‘ObjectGuid’ property value (type global::System.Guid).
    /// </summary>
    public System.Guid ObjectGuid
    {
      get
      {
        // Property reads are passed straight to the implementation on the calling thread without
        // dispatcher marshalling.
        return _baseObject.ObjectGuid;
      }
    }

    /// <summary>
    ///   Accessor for the ‘WorkspaceInstanceId’ property value (type global::System.Guid).
    /// </summary>
    public System.Guid WorkspaceInstanceId
    {
      get
      {
        return _baseObject.WorkspaceInstanceId;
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
        return _baseObject.Canceled;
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
        return _baseObject.CancelReason;
      }
    }

    /// <summary>States whether the base object is still valid.</summary>
    public bool IsGeneratedPipeElementValid()
    {
      // False only when constructed with a null implementation, which makes the factory return
      // null.
      return _baseObject != null;
    }

    /// <summary>Releases the underlying lifetime manager object in the AddIn framework.</summary>
    protected override void OnFinalRevoke()
    {
      // Runs after the last lifetime token is revoked; the base call comes first so the framework
      // completes its own revocation before the lease is touched.
      base.OnFinalRevoke();
      // A null lease means remoting lifetime management is not active for this object, leaving
      // nothing to release.
      var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;
      try {
        // Exceptions from unregistering, such as an already released lease, are ignored so the
        // lease cancel below still runs.
        lease.Unregister(this);
      }
      catch {
      }

      // The lease's non-public Cancel method is looked up by name through reflection and invoked
      // to end the lease at once; if the runtime's lease type has no such method, this step does
      // nothing.
      var cancelMethod = (from info in lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) where info.Name == "Cancel" select info).FirstOrDefault();
      if (cancelMethod != null)
        cancelMethod.Invoke(lease, null);
    }
  }

  /// <summary>Creator for interface IOpeningEditorViewEventArgs.</summary>
  public static class IOpeningEditorViewEventArgsObjectCreator0
  {
    /// <summary>
    /// Returns null for null input, for objects not implementing IOpeningEditorViewEventArgs, or
    /// when the remote object reports itself invalid.
    /// </summary>
    public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgs;
      if (gen != null) {
        var baseObject = new global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedRemoteObject(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }

    /// <summary>
    /// Only an IOpeningEditorViewEventArgsGeneratedRemoteObject is accepted; passing the raw event
    /// arguments gives null.
    /// </summary>
    public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedRemoteObject;
      if (gen != null) {
        var baseObject = new global::Zallevia.CoDeSys.Contract.Events.IOpeningEditorViewEventArgsGeneratedAdapter(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }
  }
}
