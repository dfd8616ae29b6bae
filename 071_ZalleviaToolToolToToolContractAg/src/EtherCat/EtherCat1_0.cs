/*
 * Holds one version's string keys for the EtherCAT tool-to-tool parameter contract. They are
 * static readonly fields rather than const, so callers read the values at run time instead of
 * having them copied in at compile time.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.EtherCat
{
    public static class EtherCat1_0
    {
        public static readonly string CodesysDeviceIdentificationParameter = "DeviceIdVersion";

        public static readonly string OrderCodeParameter = "Identification";

        public static readonly string DisplayNameParameter = "Name";

        public static readonly string CodesysEtherCatMasterNodeObjectGuidParameter = "EtherCATMasterModuleObjectGuid";

        public static readonly string SlaveDevicesParameterSyncRequest = "EtherCATParamSyncRequest";

        /// <summary>
        /// The two fields that follow are the values paired with this lock-mode key in this
        /// version.
        /// </summary>
        public static readonly string CodesysSlaveConfigurationLockModeParameter = "SlaveConfigurationChangeParam";
        public static readonly string CodesysSlaveConfigurationLockModeParameterValue_Unlocked = "SlaveConfigurationChange_Allowed";
        public static readonly string CodesysSlaveConfigurationLockModeParameterValue_Locked_MasterIsOnline = "SlaveConfigurationChange_Forbidden_MasterIsOnline";

        public static readonly string VersionParameter = "ToolToToolConnectionVersionParam";
    }
}
