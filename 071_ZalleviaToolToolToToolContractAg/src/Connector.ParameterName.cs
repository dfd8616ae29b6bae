/*
 * Defines connector parameter names as copies of the top-level ParameterName strings, with a
 * nested CoDeSys group for device data. The EtherCAT and CAN open connector parameter classes read
 * these fields, so they share one set of key strings.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static partial class Connector
    {
        public static partial class ParameterName
        {
            public static readonly string TechAddress = ToolToToolContractAgreements.ParameterName.TechAddress;
            public static readonly string EngtLogicAddress = ToolToToolContractAgreements.ParameterName.EngtLogicAddress;

            /// <summary>
            /// The member names drop the Codesys prefix but the values keep it, so DeviceObjectId
            /// holds "CodesysDeviceObjectId".
            /// </summary>
            public static class CoDeSys
            {
                public static readonly string DeviceIdentification = ToolToToolContractAgreements.ParameterName.CodesysDeviceIdentification;
                public static readonly string DeviceObjectId = ToolToToolContractAgreements.ParameterName.CodesysDeviceObjectId;
                public static readonly string SerializedDeviceObject = ToolToToolContractAgreements.ParameterName.CodesysSerializedDeviceObject;
                public static readonly string DeviceAccessRight = ToolToToolContractAgreements.ParameterName.CodesysDeviceAccessRight;
            }
        }
    }
}
