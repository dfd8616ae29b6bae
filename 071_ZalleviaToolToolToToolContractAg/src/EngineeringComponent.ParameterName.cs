/*
 * Gathers the parameter names for engineering components, each copied from the top-level
 * ParameterName. Import groups the Source and Host keys with a CoDeSys group of vendor, product,
 * revision, index and device identification keys.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static partial class EngineeringComponent
    {
        public static partial class ParameterName
        {
            public static readonly string ApModuleCode = ToolToToolContractAgreements.ParameterName.ApModuleCode;

            public static class Import
            {
                public static readonly string Source = ToolToToolContractAgreements.ParameterName.Source;
                public static readonly string Host = ToolToToolContractAgreements.ParameterName.Host;

                public static class CoDeSys
                {
                    public static readonly string VendorId = ToolToToolContractAgreements.ParameterName.VendorId;
                    public static readonly string ProductId = ToolToToolContractAgreements.ParameterName.ProductId;
                    public static readonly string Revision = ToolToToolContractAgreements.ParameterName.Revision;
                    public static readonly string Index = ToolToToolContractAgreements.ParameterName.Index;
                    /// <summary>
                    /// Holds the same string as
                    /// Connector.ParameterName.CoDeSys.DeviceIdentification, because both read
                    /// ParameterName.CodesysDeviceIdentification.
                    /// </summary>
                    public static readonly string DeviceIdentification = ToolToToolContractAgreements.ParameterName.CodesysDeviceIdentification;
                }
            }

            /// <summary>
            /// This member keeps the Codesys prefix in its name, unlike the connector's
            /// DeviceObjectId, yet both hold "CodesysDeviceObjectId".
            /// </summary>
            public static class CoDeSys
            {
                public static readonly string CodesysDeviceObjectId = ToolToToolContractAgreements.ParameterName.CodesysDeviceObjectId;
            }
        }
    }
}
