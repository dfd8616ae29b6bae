/*
 * Names the CoDeSys parameter keys of an EtherCAT master out-connector; the four strings match the
 * slave in-connector class exactly, so the two classes hold interchangeable values.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared.EtherCat
{
  public static class EtherCatMasterOutConnectorParameters
  {
    public static readonly string CodesysEtherCatMasterDeviceIdentificationParameter = "CodesysDeviceIdentification";

    public static readonly string CodesysEtherCatMasterDeviceObjectIdParameter = "CodesysDeviceObjectId";

    public static readonly string CodesysEtherCatMasterSerializedDeviceObjectParameter = "CodesysSerializedDeviceObject";

    public static readonly string CodesysEtherCatMasterDeviceAccessRightParameter = "CodesysDeviceAccessRight";
  }
}
