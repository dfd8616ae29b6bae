namespace Zallevia.CoDeSys.Contract.LanguageModel
{
  using System;
  using System.Linq;


  /// <summary>
  ///   Remote object implementation for the interface ICdsConverterFromIEC.
  /// </summary>
  public class ICdsConverterFromIECGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    /// <summary>
    /// Reads the dispatcher service immediately, so a null service library throws here rather than
    /// later.
    /// </summary>
    public ICdsConverterFromIECGeneratedRemoteObject(global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._baseObject = baseObject;
      this._serviceLibrary = serviceLibrary;
      this._uiDispatcher = serviceLibrary.DispatcherService;
    }

    // Base object which is called
    private Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC _baseObject;

    // Service type library from which the set of available types is queried
    private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Service for determining if current thread the thread of the UI dispatcher
    private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

    public bool GetBoolean_2100354437(string iecValue)
    {
      // Conversions run on the calling thread; the dispatcher service stored above is not
      // consulted for them.
      return _baseObject.GetBoolean(iecValue);
    }

    public System.DateTime GetDate_1311376109(string iecValue)
    {
      return _baseObject.GetDate(iecValue);
    }

    public System.DateTime GetDateAndTime_1881493491(string iecValue)
    {
      return _baseObject.GetDateAndTime(iecValue);
    }

    public string GetDoubleByteString_186853999(string iecValue)
    {
      return _baseObject.GetDoubleByteString(iecValue);
    }

    public long GetDuration_637231236(string iecValue)
    {
      return _baseObject.GetDuration(iecValue);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetInteger_1446638385(string iecValue)
    {
      return _baseObject.GetInteger(iecValue);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue_362566713(string iecValue, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClassExpected)
    {
      // The overload taking an expected type class and the one without are separate remote
      // methods; their suffixes must match the adapter's calls.
      return _baseObject.GetLiteralValue(iecValue, typeClassExpected);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue_258454535(string iecValue)
    {
      return _baseObject.GetLiteralValue(iecValue);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetReal_229573939(string iecValue)
    {
      return _baseObject.GetReal(iecValue);
    }

    public string GetSingleByteString_1771267432(string iecValue)
    {
      return _baseObject.GetSingleByteString(iecValue);
    }

    public System.DateTime GetTimeOfDay_775318641(string iecValue)
    {
      return _baseObject.GetTimeOfDay(iecValue);
    }

    public long GetLDuration_1244447766(string iecValue)
    {
      return _baseObject.GetLDuration(iecValue);
    }

    /// <summary>
    ///   Accessor for the ‘InnerTypeName’ property value (type System.String).
    ///   <para>
    /// Gets the name of the object type.
    /// </para>
    /// </summary>
    public string InnerTypeName
    {
      get
      {
        // Exposes the inner object's type name from the implementation without caching.
        return _baseObject.InnerTypeName;
      }
    }

    /// <summary>
    ///   Accessor for the ‘InnerInterfaces’ property value (type System.String[]).
    ///   <para>
    /// Gets the interfaces supported on the inner object.
    ///
    /// The property results in an empty string arrays if no interfaces are supported.
    /// </para>
    /// </summary>
    public string[] InnerInterfaces
    {
      get
      {
        return _baseObject.InnerInterfaces;
      }
    }

    /// <summary>States whether the base object is still valid.</summary>
    public bool IsGeneratedPipeElementValid()
    {
      // False only when constructed with a null implementation, which would make a factory return
      // null.
      return _baseObject != null;
    }

    /// <summary>Releases the underlying lifetime manager object in the AddIn framework.</summary>
    protected override void OnFinalRevoke()
    {
      // Runs after the last lifetime token is revoked; the base call comes first so the framework
      // completes its own revocation.
      base.OnFinalRevoke();
      var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
      // A null lease means remoting lifetime management is not active for this object, leaving
      // nothing to release.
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
      // to end the lease at once; if it is not found, this step does nothing.
      var cancelMethod = (from info in lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) where info.Name == "Cancel" select info).FirstOrDefault();
      if (cancelMethod != null)
        cancelMethod.Invoke(lease, null);
    }
  }
}
