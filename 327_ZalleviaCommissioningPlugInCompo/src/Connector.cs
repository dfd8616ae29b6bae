/*
 * Names connector parameter keys in two groups: the address keys come from nameof, while the
 * CoDeSys keys are literals with a Codesys prefix that their member names leave out.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared
{
  public static class Connector
  {
    public static class ParameterName
    {
      public const string TechAddress = nameof (TechAddress);
      public const string EngtLogicAddress = nameof (EngtLogicAddress);

      public static class CoDeSys
      {
        public const string DeviceIdentification = "CodesysDeviceIdentification";
        public const string DeviceObjectId = "CodesysDeviceObjectId";
        public const string SerializedDeviceObject = "CodesysSerializedDeviceObject";
        public const string DeviceAccessRight = "CodesysDeviceAccessRight";
      }
    }
  }
}
