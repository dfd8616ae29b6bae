/*
 * Gives a CAN open slave input connector its CODESYS device parameter names. Each name is read
 * from Connector.ParameterName.CoDeSys, so both classes always hold the same key strings.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.CanOpen
{
    public static class CanOpenSlaveInConnectorParameters
    {
        public static readonly string CodesysCanOpenSlaveDeviceIdentificationParameter = Connector.ParameterName.CoDeSys.DeviceIdentification;
        public static readonly string CodesysCanOpenSlaveDeviceObjectIdParameter = Connector.ParameterName.CoDeSys.DeviceObjectId;
        public static readonly string CodesysEtherCatSlaveSerializedDeviceObjectParameter = Connector.ParameterName.CoDeSys.SerializedDeviceObject;
        public static readonly string CodesysCanOpenSlaveDeviceAccessRightParameter = Connector.ParameterName.CoDeSys.DeviceAccessRight;
    }
}
