namespace Zallevia.CoDeSys.Contract.LanguageModel
{
  using System;


  /// <summary>
  ///   Adapter implementation for the interface ICdsConverterFromIEC.
  /// </summary>
  public class ICdsConverterFromIECGeneratedAdapter : global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIEC, global::Zallevia.CoDeSys.Contract.IInnerObjectInfo, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    public ICdsConverterFromIECGeneratedAdapter(global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      // The contract handle acquires a lifetime token that keeps the remote converter alive across
      // the domain boundary; a null remote object gets no handle.
      this._handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
    }

    // Handle of the contract, to avoid garbage collecting from remote side
    private System.AddIn.Pipeline.ContractHandle _handle;

    // Service type library from which the set of available types is queried
    private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Remote object to pass method calls, etc to
    private global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterFromIECGeneratedRemoteObject _remoteObject;

    public bool GetBoolean(string iecValue)
    {
      // Each conversion is a cross-domain call forwarded unchanged; parse failures raised by the
      // host implementation reach the caller as exceptions from that call.
      return _remoteObject.GetBoolean_2100354437(iecValue);
    }

    public System.DateTime GetDate(string iecValue)
    {
      return _remoteObject.GetDate_1311376109(iecValue);
    }

    public System.DateTime GetDateAndTime(string iecValue)
    {
      return _remoteObject.GetDateAndTime_1881493491(iecValue);
    }

    public string GetDoubleByteString(string iecValue)
    {
      return _remoteObject.GetDoubleByteString_186853999(iecValue);
    }

    public long GetDuration(string iecValue)
    {
      return _remoteObject.GetDuration_637231236(iecValue);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetInteger(string iecValue)
    {
      return _remoteObject.GetInteger_1446638385(iecValue);
    }

    /// <summary>
    /// The two GetLiteralValue overloads map to different suffixed remote methods, so the suffix
    /// pairing must stay in step with the remote object.
    /// </summary>
    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue(string iecValue, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClassExpected)
    {
      return _remoteObject.GetLiteralValue_362566713(iecValue, typeClassExpected);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetLiteralValue(string iecValue)
    {
      return _remoteObject.GetLiteralValue_258454535(iecValue);
    }

    public global::Zallevia.CoDeSys.Contract.LanguageModel.FromIECResult GetReal(string iecValue)
    {
      return _remoteObject.GetReal_229573939(iecValue);
    }

    public string GetSingleByteString(string iecValue)
    {
      return _remoteObject.GetSingleByteString_1771267432(iecValue);
    }

    public System.DateTime GetTimeOfDay(string iecValue)
    {
      return _remoteObject.GetTimeOfDay_775318641(iecValue);
    }

    public long GetLDuration(string iecValue)
    {
      return _remoteObject.GetLDuration_1244447766(iecValue);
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
        // Read remotely on each access rather than cached locally.
        return _remoteObject.InnerTypeName;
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
        // Per the contract an empty array, not null, means no interfaces are supported; the value
        // is returned as the remote side supplies it.
        return _remoteObject.InnerInterfaces;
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
      try {
        // Disposing the handle releases the lifetime token so the remote converter can be revoked.
        _handle.Dispose();
      }
      catch (Exception ex) // Reduce risk of handle being disposed at same time
      {
      }
      // After this, every conversion call throws a NullReferenceException, since the methods do
      // not check the reference.
      _remoteObject = null;
    }

    /// <summary>
    /// The finalizer releases the handle when the adapter is collected without an explicit Destroy
    /// call.
    /// </summary>
    ~ICdsConverterFromIECGeneratedAdapter()
    {
      Destroy();
    }
  }
}
