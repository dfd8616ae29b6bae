/*
 * Gives the EtherCAT master output connector its four CODESYS device parameter names, read from
 * Connector.ParameterName.CoDeSys. The values therefore equal those in
 * EtherCatSlaveInConnectorParameters, and master and slave keys cannot differ.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.EtherCat
{
    public static class EtherCatMasterOutConnectorParameters
    {
        public static readonly string CodesysEtherCatMasterDeviceIdentificationParameter = Connector.ParameterName.CoDeSys.DeviceIdentification;
        public static readonly string CodesysEtherCatMasterDeviceObjectIdParameter = Connector.ParameterName.CoDeSys.DeviceObjectId;
        public static readonly string CodesysEtherCatMasterSerializedDeviceObjectParameter = Connector.ParameterName.CoDeSys.SerializedDeviceObject;
        public static readonly string CodesysEtherCatMasterDeviceAccessRightParameter = Connector.ParameterName.CoDeSys.DeviceAccessRight;
    }
}
