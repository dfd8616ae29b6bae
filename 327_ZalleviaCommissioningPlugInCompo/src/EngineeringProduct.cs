/*
 * Names an engineering product's parameter keys, mostly through nameof so each value equals its
 * member name; Import.CoDeSys.DeviceIdentification alone is a literal carrying the Codesys prefix,
 * and Plc.CoDeSys holds SupportsSoftMotion.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class EngineeringProduct
  {
    public static class ParameterName
    {
      public const string ExportTypes = nameof (ExportTypes);
      public const string ExportFormats = nameof (ExportFormats);
      public const string ProductFamily = nameof (ProductFamily);
      public const string HasExportOptions = nameof (HasExportOptions);

      public static class Import
      {
        public static class CoDeSys
        {
          public const string DeviceIdentification = "CodesysDeviceIdentification";
        }
      }

      public static class Plc
      {
        public static class CoDeSys
        {
          public const string SupportsSoftMotion = nameof (SupportsSoftMotion);
        }
      }
    }
  }
}
