namespace Zallevia.CoDeSys.Contract.Ethercat
{
  using System;


  /// <summary>
  ///   Adapter implementation for the interface IXmlFileHelper.
  ///   <para>
  /// Helper class for converting between the possibly binary formats used by configuration and diagnosis data in the XML and proto format and their string representation that can be easily accessed from script code.
  /// </para>
  /// </summary>
  public class IXmlFileHelperGeneratedAdapter : global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelper, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
  {
    public IXmlFileHelperGeneratedAdapter(global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      this._remoteObject = remoteObject;
      this._serviceLibrary = serviceLibrary;
      // The contract handle acquires a lifetime token on the remote object, keeping it alive
      // across the domain boundary until the handle is disposed; a null remote object gets no
      // handle.
      this._handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
    }

    // Handle of the contract, to avoid garbage collecting from remote side
    private System.AddIn.Pipeline.ContractHandle _handle;

    // Service type library from which the set of available types is queried
    private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

    // Remote object to pass method calls, etc to
    private global::Zallevia.CoDeSys.Contract.Ethercat.IXmlFileHelperGeneratedRemoteObject _remoteObject;

    public string ConvertSdoValueToConfig(string sdoDataType, string sdoValue)
    {
      // Calls are forwarded unchanged; the numeric suffix distinguishes the remote method name and
      // must match the remote object.
      return _remoteObject.ConvertSdoValueToConfig_1950521460(sdoDataType, sdoValue);
    }

    public string ConvertSdoValueFromConfig(string sdoDataType, string value)
    {
      return _remoteObject.ConvertSdoValueFromConfig_1921588949(sdoDataType, value);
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
      // Disposing the handle releases the lifetime token so the remote object can be revoked on
      // its side.
      try {
        _handle.Dispose();
      }
      catch (Exception ex) // Reduce risk of handle being disposed at same time
      {
      }
      // After this, any forwarded call throws a NullReferenceException, since the methods do not
      // check the reference.
      _remoteObject = null;
    }

    /// <summary>
    /// The finalizer releases the handle when the adapter is collected without an explicit Destroy
    /// call.
    /// </summary>
    ~IXmlFileHelperGeneratedAdapter()
    {
      Destroy();
    }
  }
}
