/*
 * Names the parameter keys of a CANopen slave in-connector as strings equal to the keys in
 * Connector.ParameterName.CoDeSys and both EtherCAT connector classes; being static readonly, not
 * const, they cannot serve as switch case labels.
 */
namespace Zallevia.Commissioning.PlugIn.ComponentData.Shared.CanOpen
{
  public static class CanOpenSlaveInConnectorParameters
  {
    public static readonly string CodesysCanOpenSlaveDeviceIdentificationParameter = "CodesysDeviceIdentification";

    public static readonly string CodesysCanOpenSlaveDeviceObjectIdParameter = "CodesysDeviceObjectId";

    public static readonly string CodesysEtherCatSlaveSerializedDeviceObjectParameter = "CodesysSerializedDeviceObject";

    public static readonly string CodesysCanOpenSlaveDeviceAccessRightParameter = "CodesysDeviceAccessRight";
  }
}
