/*
 * Serves as the single source of parameter name strings that the component, connector, engineering
 * component and engineering product classes copy. Every value comes from nameof, so it equals its
 * field name. Renaming a field therefore also changes its string, and keys written under the old
 * name no longer match.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements
{
    public static class ParameterName
    {
        public static readonly string CodesysDeviceIdentification = nameof(CodesysDeviceIdentification);
        /// <summary>
        /// A separate key from the singular one above: "CodesysDeviceIdentifications" versus
        /// "CodesysDeviceIdentification", a one-letter difference that string comparisons do treat
        /// as distinct.
        /// </summary>
        public static readonly string CodesysDeviceIdentifications = nameof(CodesysDeviceIdentifications);
        public static readonly string Source = nameof(Source);
        public static readonly string ExportTypes = nameof(ExportTypes);
        public static readonly string ExportFormats = nameof(ExportFormats);
        public static readonly string Host = nameof(Host);
        public static readonly string VendorId = nameof(VendorId);
        public static readonly string ProductId = nameof(ProductId);
        public static readonly string Revision = nameof(Revision);
        public static readonly string Index = nameof(Index);
        public static readonly string CodesysDeviceObjectId = nameof(CodesysDeviceObjectId);
        public static readonly string CodesysSerializedDeviceObject = nameof(CodesysSerializedDeviceObject);
        public static readonly string CodesysDeviceAccessRight = nameof(CodesysDeviceAccessRight);
        public static readonly string SupportsSoftMotion = nameof(SupportsSoftMotion);
        public static readonly string ProductFamily = nameof(ProductFamily);
        public static readonly string ApModuleCode = nameof(ApModuleCode);

        /// <summary>
        /// Read by both Connector.ParameterName and IoLinkSlaveInConnectorParameters, so the two
        /// share the "TechAddress" key.
        /// </summary>
        public static readonly string TechAddress = nameof(TechAddress);
        public static readonly string EngtLogicAddress = nameof(EngtLogicAddress);

        public static readonly string IsInitialized = nameof(IsInitialized);
        public static readonly string FallbackIconMarkup = nameof(FallbackIconMarkup);
        public static readonly string OverrideNotificationStatus = nameof(OverrideNotificationStatus);
        public static readonly string OverrideNotificationStatusMessage = nameof(OverrideNotificationStatusMessage);
    }
}
