namespace Zallevia.CoDeSys.Contract.Ethercat
{
  using System.Linq;


  /// <summary>
  ///   Remote object implementation for the interface IXmlFileHelper.
  ///   <para>
  /// Helper class for converting between the possibly binary formats used by configuration and diagnosis data in the XML and proto format and their string representation that can be easily accessed from script code.
  /// </para>
  /// </summary>
  public class IXmlFileHelperGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// Reads the dispatcher service immediately, so a null service library throws here rather than
    /// on first use.
    /// </summary>
    public IXmlFileHelperGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Base object which is called
    private Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper _baseObject;

    // Service type library from which the set of available types is queried
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Service for determining if current thread the thread of the UI dispatcher
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

    public string ConvertSdoValueToConfig_1950521460(string sdoDataType, string sdoValue)
    {
      // Forwards directly to the implementation on the calling thread; no dispatcher marshalling
      // is done here.
      return _baseObject.ConvertSdoValueToConfig(sdoDataType, sdoValue);
    }

    public string ConvertSdoValueFromConfig_1921588949(string sdoDataType, string value)
    {
      return _baseObject.ConvertSdoValueFromConfig(sdoDataType, value);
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
      // Runs after the last lifetime token is revoked; the base call must come first so the
      // framework finishes its own revocation.
      base.OnFinalRevoke();
      // The lease is null when remoting lifetime management is not active for this object, in
      // which case nothing remains to release.
      var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      if (lease == null)
        return;
      try {
        // Unregistering may throw if the lease was already released, which is ignored so cleanup
        // continues.
        lease.Unregister(this);
      }
      catch {
      }

      // Invokes the non-public Cancel method on the lease found by reflection, which ends the
      // lease at once instead of waiting for it to expire; if no such method exists, the step is
      // skipped.
      var cancelMethod = (from info in lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) where info.Name == "Cancel" select info).FirstOrDefault();
      if (cancelMethod != null)
        cancelMethod.Invoke(lease, null);
    }
  }

  /// <summary>Creator for interface IXmlFileHelper.</summary>
  public static class IXmlFileHelperObjectCreator0
  {
    /// <summary>
    /// Returns null for null input, for objects not implementing IXmlFileHelper, or when the remote
    /// object reports itself invalid.
    /// </summary>
    public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper;
      if (gen != null) {
        var baseObject = new global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedRemoteObject(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }

    /// <summary>
    /// Only an IXmlFileHelperGeneratedRemoteObject is accepted; anything else gives null.
    /// </summary>
    public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
    {
      if (originalObject == null)
        return null;
      var gen = originalObject as global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedRemoteObject;
      if (gen != null) {
        var baseObject = new global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedAdapter(gen, serviceTypeLibrary);
        if (!baseObject.IsGeneratedPipeElementValid())
          return null;
        return baseObject;
      }
      return null;
    }
  }
}
