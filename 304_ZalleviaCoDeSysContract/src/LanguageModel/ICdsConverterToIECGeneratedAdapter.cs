namespace Zallevia.CoDeSys.Contract.LanguageModel
{
  using System;


  /// <summary>
  ///   Adapter implementation for the interface ICdsConverterToIEC.
  ///   <para>
  /// Service which converts values from the C# world to the IEC world.
  ///
  /// Each value type which can be converted exists with one method.
  ///
  /// Most of the converion methods exist with two signatures: With an explicit <see cref="CdsTypeClass"/> and without.
  /// For those without the caller has to ensure that the types target value has a non-null-value for type class, etc.
  /// </para>
  /// </summary>
  public class ICdsConverterToIECGeneratedAdapter : global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIEC, global::Zallevia.CoDeSys.Contract.IInnerObjectInfo, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    public ICdsConverterToIECGeneratedAdapter(global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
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
    private global::Zallevia.CoDeSys.Contract.LanguageModel.ICdsConverterToIECGeneratedRemoteObject _remoteObject;

    public string GetBoolean(bool value)
    {
      // Each conversion is a cross-domain call forwarded unchanged, so any exception thrown by the
      // host implementation surfaces here.
      return _remoteObject.GetBoolean_2024622479(value);
    }

    public string GetDate(System.DateTime value)
    {
      return _remoteObject.GetDate_325021907(value);
    }

    public string GetDateAndTime(System.DateTime value)
    {
      return _remoteObject.GetDateAndTime_1610367173(value);
    }

    public string GetDoubleByteString(string value, bool convertEscapeSequences)
    {
      // Overloads with and without convertEscapeSequences map to distinct remote methods and must
      // keep their suffix pairing with the remote object.
      return _remoteObject.GetDoubleByteString_1377709713(value, convertEscapeSequences);
    }

    public string GetDoubleByteString(string value)
    {
      return _remoteObject.GetDoubleByteString_186853999(value);
    }

    public string GetDuration(long value)
    {
      return _remoteObject.GetDuration_1518477788(value);
    }

    public string GetInteger(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass)
    {
      // The value is passed as object across the domain boundary, so it must be a type the
      // remoting layer can transfer, such as a serializable primitive.
      return _remoteObject.GetInteger_1753505855(value, typeClass);
    }

    public string GetLDuration(long value)
    {
      return _remoteObject.GetLDuration_360351856(value);
    }

    public string GetLiteralText(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass)
    {
      // The two- and three-argument GetLiteralText overloads call different remote methods; only
      // the latter passes a decimal place count.
      return _remoteObject.GetLiteralText_976222379(value, typeClass);
    }

    public string GetLiteralTextForEnum(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass)
    {
      return _remoteObject.GetLiteralTextForEnum_438422373(value, typeClass);
    }

    public string GetPointer(object value)
    {
      // Takes no type class, so the pointer literal depends solely on the value passed.
      return _remoteObject.GetPointer_1996519340(value);
    }

    public string GetReal(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass)
    {
      return _remoteObject.GetReal_1960955373(value, typeClass);
    }

    public string GetSingleByteString(string value, bool convertEscapeSequences)
    {
      return _remoteObject.GetSingleByteString_704677378(value, convertEscapeSequences);
    }

    public string GetSingleByteString(string value)
    {
      return _remoteObject.GetSingleByteString_1771267432(value);
    }

    public string GetTimeOfDay(System.DateTime value)
    {
      return _remoteObject.GetTimeOfDay_1181536441(value);
    }

    public string GetLiteralText(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass, int countDecimalPlaces)
    {
      // countDecimalPlaces is forwarded unchecked; range handling, such as for negative counts, is
      // left to the host implementation.
      return _remoteObject.GetLiteralText_1834833387(value, typeClass, countDecimalPlaces);
    }

    public string GetReal(object value, global::Zallevia.CoDeSys.Contract.LanguageModel.CdsTypeClass typeClass, int countDecimalPlaces)
    {
      // Same forwarding as GetLiteralText with decimal places, but through the remote real
      // conversion method.
      return _remoteObject.GetReal_78258119(value, typeClass, countDecimalPlaces);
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
        // Per the contract an empty array, not null, means no interfaces are supported.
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
    ~ICdsConverterToIECGeneratedAdapter()
    {
      Destroy();
    }
  }
}
