/*
 * Gives the EtherCAT slave input connector its four CODESYS device parameter names, read from
 * Connector.ParameterName.CoDeSys. The values therefore equal the master output connector's, and
 * changing the shared source changes both.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.EtherCat
{
    public static class EtherCatSlaveInConnectorParameters
    {
        public static readonly string CodesysEtherCatSlaveDeviceIdentificationParameter = Connector.ParameterName.CoDeSys.DeviceIdentification;
        public static readonly string CodesysEtherCatSlaveDeviceObjectIdParameter = Connector.ParameterName.CoDeSys.DeviceObjectId;
        public static readonly string CodesysEtherCatSlaveSerializedDeviceObjectParameter = Connector.ParameterName.CoDeSys.SerializedDeviceObject;
        public static readonly string CodesysEtherCatSlaveDeviceAccessRightParameter = Connector.ParameterName.CoDeSys.DeviceAccessRight;
    }
}
