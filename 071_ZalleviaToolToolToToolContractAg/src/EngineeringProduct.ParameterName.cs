/*
 * Lists the parameter names for engineering products: export types and formats, product family,
 * the CODESYS device identification under Import, and a soft-motion support key under Plc.CoDeSys.
 * Each field reads its string from the top-level ParameterName, so the values match the keys that
 * components and connectors use.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static partial class EngineeringProduct
    {
        public static partial class ParameterName
        {
            public static readonly string ExportTypes = ToolToToolContractAgreements.ParameterName.ExportTypes;
            public static readonly string ExportFormats = ToolToToolContractAgreements.ParameterName.ExportFormats;
            public static readonly string ProductFamily = ToolToToolContractAgreements.ParameterName.ProductFamily;

            public static partial class Import
            {
                public static partial class CoDeSys
                {
                    /// <summary>
                    /// Holds the same string as EngineeringComponent's
                    /// Import.CoDeSys.DeviceIdentification.
                    /// </summary>
                    public static readonly string DeviceIdentification = ToolToToolContractAgreements.ParameterName.CodesysDeviceIdentification;
                }
            }

            public static partial class Plc
            {
                public static partial class CoDeSys
                {
                    public static readonly string SupportsSoftMotion = ToolToToolContractAgreements.ParameterName.SupportsSoftMotion;
                }
            }
        }
    }
}
