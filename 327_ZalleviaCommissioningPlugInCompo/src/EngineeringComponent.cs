/*
 * Names an engineering component's notifications, parameter keys and parameter values as nested
 * constants. The request WriteCodesysStartUpParameters sits beside its two result strings, which
 * add a _Successful or _Failed suffix to its name. Keys under Import group Source and Host with
 * the CoDeSys identifiers VendorId, ProductId, Revision and Index.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class EngineeringComponent
  {
    public static class Notification
    {
      public static class Result
      {
        /// <summary>
        /// The result strings are static readonly while the request name is const, so only the
        /// request can be a switch case label.
        /// </summary>
        public static readonly string WriteCodesysStartUpParameters_Successful = "WriteCodesysStartUpParameters_Successful";

        public static readonly string WriteCodesysStartUpParameters_Failed = "WriteCodesysStartUpParameters_Failed";
      }

      public static class Request
      {
        public const string WriteCodesysStartUpParameters = nameof (WriteCodesysStartUpParameters);
      }
    }

    public static class ParameterName
    {
      public const string ApModuleCode = nameof (ApModuleCode);
      public const string SupportsMultiDeviceTrace = nameof (SupportsMultiDeviceTrace);

      public static class CoDeSys
      {
        public const string CodesysDeviceObjectId = nameof (CodesysDeviceObjectId);
      }

      public static class Import
      {
        public const string Source = nameof (Source);
        public const string Host = nameof (Host);

        public static class CoDeSys
        {
          public const string VendorId = nameof (VendorId);
          public const string ProductId = nameof (ProductId);
          public const string Revision = nameof (Revision);
          public const string Index = nameof (Index);
          /// <summary>
          /// Unlike its siblings this is a literal, not nameof, so its value is
          /// CodesysDeviceIdentification rather than the member name.
          /// </summary>
          public const string DeviceIdentification = "CodesysDeviceIdentification";
        }
      }
    }

    public static class ParameterValue
    {
      public static class Import
      {
        public static class Source
        {
          /// <summary>
          /// Same text as ParameterValue.Source.CodesysScan; the uppercase CODESYS spelling differs
          /// from the member name, and default string equality is case-sensitive.
          /// </summary>
          public const string CodesysScan = "CODESYSScan";
        }
      }
    }
  }
}
