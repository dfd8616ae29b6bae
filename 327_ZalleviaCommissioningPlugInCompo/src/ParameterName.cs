/*
 * Lists parameter keys as one flat set of nameof constants, so each value equals its member name.
 * Many repeat keys from the nested classes, such as TechAddress, IsInitialized and ExportTypes,
 * and the Codesys keys here equal the prefixed literals in the connector classes, so either
 * spelling finds the same parameter.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class ParameterName
  {
    public const string CodesysDeviceIdentification = nameof (CodesysDeviceIdentification);
    public const string Source = nameof (Source);
    public const string ExportTypes = nameof (ExportTypes);
    public const string ExportFormats = nameof (ExportFormats);
    public const string HasExportOptions = nameof (HasExportOptions);
    public const string Host = nameof (Host);
    /// <summary>
    /// VendorId through Index produce the same text as the members of
    /// EngineeringComponent.ParameterName.Import.CoDeSys.
    /// </summary>
    public const string VendorId = nameof (VendorId);
    public const string ProductId = nameof (ProductId);
    public const string Revision = nameof (Revision);
    public const string Index = nameof (Index);
    public const string CodesysDeviceObjectId = nameof (CodesysDeviceObjectId);
    public const string CodesysSerializedDeviceObject = nameof (CodesysSerializedDeviceObject);
    public const string CodesysDeviceAccessRight = nameof (CodesysDeviceAccessRight);
    public const string SupportsSoftMotion = nameof (SupportsSoftMotion);
    public const string ProductFamily = nameof (ProductFamily);
    public const string ApModuleCode = nameof (ApModuleCode);
    public const string TechAddress = nameof (TechAddress);
    public const string EngtLogicAddress = nameof (EngtLogicAddress);
    public const string IsInitialized = nameof (IsInitialized);
    public const string FallbackIconMarkup = nameof (FallbackIconMarkup);
    /// <summary>
    /// OverrideNotificationStatus shares its name with ParameterValue.OverrideNotificationStatus,
    /// whose integer constants run from 0 to 3.
    /// </summary>
    public const string OverrideNotificationStatus = nameof (OverrideNotificationStatus);
    public const string OverrideNotificationStatusMessage = nameof (OverrideNotificationStatusMessage);
    public const string SupportsMultiDeviceTrace = nameof (SupportsMultiDeviceTrace);
  }
}
