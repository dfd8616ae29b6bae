/*
 * Names the CoDeSys parameter keys of an EtherCAT slave in-connector; the four strings match the
 * master out-connector and CANopen slave classes, so any of them yields the same key text.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared.EtherCat
{
  public static class EtherCatSlaveInConnectorParameters
  {
    public static readonly string CodesysEtherCatSlaveDeviceIdentificationParameter = "CodesysDeviceIdentification";

    public static readonly string CodesysEtherCatSlaveDeviceObjectIdParameter = "CodesysDeviceObjectId";

    public static readonly string CodesysEtherCatSlaveSerializedDeviceObjectParameter = "CodesysSerializedDeviceObject";

    public static readonly string CodesysEtherCatSlaveDeviceAccessRightParameter = "CodesysDeviceAccessRight";
  }
}
