/*
 * Holds a second version's string keys for the same EtherCAT contract. The nine member names it
 * shares with EtherCat1_0 are the same, but their string values differ, so code can switch
 * versions by changing only the class it reads from. It also adds two keys that EtherCat1_0 lacks,
 * MasterSupportsSoftmotionParameter and IsEditableByCodesysMaster, which have no counterpart to
 * switch back to.
 */
namespace Zallevia.Tool.ToolToToolContractAgreements.EtherCat
{
    public static class EtherCat1_1
    {
        public static readonly string OrderCodeParameter = "OrderCode";

        public static readonly string DisplayNameParameter = "DisplayName";

        public static readonly string CodesysEtherCatMasterNodeObjectGuidParameter = "CodesysEtherCatMasterNodeObjectGuid";

        public static readonly string SlaveDevicesParameterSyncRequest = "SlaveDevicesParameterSyncRequest";

        public static readonly string CodesysSlaveConfigurationLockModeParameter = "CodesysSlaveConfigurationLockMode";
        public static readonly string CodesysSlaveConfigurationLockModeParameterValue_Unlocked = "CodesysSlaveConfigurationLockMode_Unlocked";
        public static readonly string CodesysSlaveConfigurationLockModeParameterValue_Locked_MasterIsOnline = "CodesysSlaveConfigurationLockMode_Locked_MasterIsOnline";

        public static readonly string MasterSupportsSoftmotionParameter = "MasterSupportsSoftmotion";
        public static readonly string VersionParameter = "Version";

        public static readonly string CodesysDeviceIdentificationParameter = "CodesysDeviceIdentification";

        public static readonly string IsEditableByCodesysMaster = "IsEditableByCodesysMaster";
    }
}
