namespace Zallevia.ToolSuite.AutomationIds
{
    /// <summary>
    /// Device service automation ids.
    /// </summary>
    public static class DeviceServiceAutomationIds
    {
        /// <summary>
        /// Device actions tab view ids.
        /// </summary>
        public const string DeviceActionsDocumentListId = "FE98738F-B504-4772-ACEE-D8A2EC8E20AB";

        #region devices

        /// <summary>
        /// Get scanlist view Id.
        /// </summary>
        public static string ScanlistId = "E05382D7-DB65-4F36-9FE9-FFBD196C548E";

        /// <summary>
        /// Get IsScanningOverlay.
        /// </summary>
        public static string IsScanningOverlayId = "8708B413-43C8-4D65-B78A-ABD11EF378AE";

        /// <summary>
        /// Get scan list interface combo Id.
        /// </summary>
        public static string ScanListInterfaceComboId = "0B08C86C-105B-49E2-82DE-40983CF7D9CD";

        /// <summary>
        /// Get scan list expand all button Id.
        /// </summary>
        public static string ScanListExpandAllButtonId = "DB8E201D-9EF1-4A0A-BA2F-F7807EAF4403";

        /// <summary>
        /// Get scan list collapse all button Id.
        /// </summary>
        public static string ScanListCollapseAllButtonId = "BE13A8DC-D791-4F6F-989C-D25BA1ED0284";

        /// <summary>
        /// Get scan list scan button Id.
        /// </summary>
        public static string ScanListScanButtonId = "F47930E0-C017-4890-8A16-C74280FB0AB0";

        /// <summary>
        /// Get scan list status column Id.
        /// </summary>
        public static string ScanListStatusColumnId = "E43E3F89-0510-4EF6-95E4-265CF09574C8";

        /// <summary>
        /// Get scan list device name column Id.
        /// </summary>
        public static string ScanListDeviceNameColumnId = "A292901D-E86B-4AE7-93A6-44FB4CDD2276";

        /// <summary>
        /// Get scan list device type column Id.
        /// </summary>
        public static string ScanListDeviceTypeColumnId = "8D2C63E0-217E-4A0A-996B-D19434367A4E";

        /// <summary>
        /// Get scan list address column Id.
        /// </summary>
        public static string ScanListAddressColumnId = "FBCC1BFE-97A1-4A38-8449-784FA931BF84";

        /// <summary>
        /// Get scan list subnetmask column Id.
        /// </summary>
        public static string ScanListSubnetMaskColumnId = "08BBEB64-CFA6-4466-AC3B-3B0439556FBE";

        /// <summary>
        /// Get scan list firmware column Id.
        /// </summary>
        public static string ScanListFirmwareColumnId = "2EBFA190-7CBD-439D-A499-8EFBF6F75F2D";

        /// <summary>
        /// Get device actions back button Id.
        /// </summary>
        public static string DeviceActionsBackId = "8DE6911F-45F2-4A4B-9FE9-E3C7524FD9D9";

        /// <summary>
        /// Get device actions information button Id.
        /// </summary>
        public static string DeviceActionsDeviceInfoId = "58B1FFBD-43D4-4FB0-9A84-FFC47E467E46";

        /// <summary>
        /// Get device actions identify button Id.
        /// </summary>
        public static string DeviceActionsIdentifyId = "CDB4EA4E-E823-4F82-839F-4E26C4AD68D4";

        /// <summary>
        /// Get device actions add to project button Id.
        /// </summary>
        public static string DeviceActionsAddToProjectId = "12D7D989-1D06-462C-BB63-A951FEE873A5";

        /// <summary>
        /// Get device actions reboot button Id.
        /// </summary>
        public static string DeviceActionsRebootId = "C4D60C49-E521-4E6E-AF17-F0645936E9D0";

        /// <summary>
        /// Get device actions firmware button Id.
        /// </summary>
        public static string DeviceActionsFirmwareId = "C24B5146-A4E7-4109-93E9-BB8D8F40ADBC";

        /// <summary>
        /// Get device actions firmware topology button Id.
        /// </summary>
        public static string DeviceActionsFirmwareTopologyId = "2CBAB1B3-3AE5-4E81-B53F-466C89B857BE";

        /// <summary>
        /// Get device actions support button Id.
        /// </summary>
        public static string DeviceActionsSupportId = "59D2FF4A-2C9F-4581-A480-A1A8DB0A26FB";

        /// <summary>
        /// Get device actions licensing button Id.
        /// </summary>
        public static string DeviceActionsLicensingId = "4CF8ED14-BA4D-4A46-B3A3-55D0F0FEDC17";

        /// <summary>
        /// Get device actions name button Id.
        /// </summary>
        public static string DeviceActionsNameId = "C553AED8-5210-4E88-8FEE-06CE9ED5BED5";

        /// <summary>
        /// Get device actions network button Id.
        /// </summary>
        public static string DeviceActionsNetworkId = "0F1D0D84-1B0C-4A3B-9163-E3BFB8036C03";

        /// <summary>
        /// Get device actions diagnosis button Id.
        /// </summary>
        public static string DeviceActionsDiagnosisId = "E94B32D2-E326-4763-8F8C-5D270E69D7C7";

        /// <summary>
        /// Get device actions homepage button Id.
        /// </summary>
        public static string DeviceActionsHomepageId = "F1ECE71F-ACB2-48F0-ADF3-673DA5519951";

        /// <summary>
        /// Get device actions rsc licensing button Id.
        /// </summary>
        public static string DeviceActionsRscLicensingId = "0A41C28E-3135-4826-8157-EC8C7E1D8A9C";

        /// <summary>
        /// Get device actions apps button Id.
        /// </summary>
        public static string DeviceActionsAppsId = "F970A018-05EF-4F6A-AEDF-02A3D96D82A2";

        /// <summary>
        /// Get device actions diagnosis clear button Id.
        /// </summary>
        public static string DeviceActionsDiagnosisClearId = "598B99EB-F194-4972-A5E8-C1BEDC3D9045";

        /// <summary>
        /// Get device actions diagnosis reload button Id.
        /// </summary>
        public static string DeviceActionsDiagnosisReloadId = "A44153D7-ECAF-4DC4-8475-10472AA4A46A";

        /// <summary>
        /// Get device actions diagnosis export button Id.
        /// </summary>
        public static string DeviceActionsDiagnosisExportAllId = "87200316-AFCC-4989-89CF-6E1554E2DD8A";

        /// <summary>
        /// Get device info name Id.
        /// </summary>
        public static string DeviceInfoNameId = "E6C3C9E3-4669-4DAB-BFA1-0D2C4504C56F";

        /// <summary>
        /// Get device info IP Id.
        /// </summary>
        public static string DeviceInfoIPId = "9EB7F136-F908-4A31-A188-5B5E337844B4";

        /// <summary>
        /// Get device actions DHCP button Id.
        /// </summary>
        public static string DeviceActionsDhcpId = "CFB64AEB-746F-47E7-9771-2A796984E948";

        /// <summary>
        /// Get device actions IP button Id.
        /// </summary>
        public static string DeviceActionsIpId = "3D86E25A-177D-4844-B9BE-692FE10F4A83";

        /// <summary>
        /// Get device actions subnet button Id.
        /// </summary>
        public static string DeviceActionsSubnetId = "111435E9-7423-476C-9920-40A5F81ABD9A";

        /// <summary>
        /// Get GW Id.
        /// </summary>
        public static string DeviceActionsGwId = "D3141B8E-6A96-47CC-A193-1C7ED450540A";

        /// <summary>
        /// Get device actions DNS button Id.
        /// </summary>
        public static string DeviceActionsDnsId = "B3E7EBCE-8D2E-4456-BDFF-4DA64D95277A";

        /// <summary>
        /// Get device actions apply button Id.
        /// </summary>
        public static string DeviceActionsNetworkApplyId = "E4B6C7B6-8B5A-4F40-8A8E-7C9ADBFBFE08";

        /// <summary>
        /// Get CopyIpAddress Id.
        /// </summary>
        public static string CopyIpAddress = "4565DA0D-8920-4A92-B4D8-18D64FF0B09C";

        /// <summary>
        /// Get CopySubnetMask Id.
        /// </summary>
        public static string CopySubnetMask = "CA2E8D14-BCAE-4816-A12B-5C76E87CA8CC";

        /// <summary>
        /// Get CopyGateway Id.
        /// </summary>
        public static string CopyGateway = "3F3BA287-2B69-4645-80FD-B0974DE30422";

        /// <summary>
        /// Get CopyDNS Id.
        /// </summary>
        public static string CopyDNS = "AD0AEE65-6A57-4D1A-A7C0-43E2B1AF13BA";

        /// <summary>
        /// Get name textbox Id.
        /// </summary>
        public static string DeviceActionsNameNameId = "C72B3158-663D-4E25-8817-C1A112B2666B";

        /// <summary>
        /// Get apply Id.
        /// </summary>
        public static string DeviceActionsNameApplyId = "5C57A004-E58A-45E7-A013-E3DCF9464034";

        /// <summary>
        /// Get firmware list Id.
        /// </summary>
        public static string DeviceActionsFirmwareListId = "61713D80-F40D-4CDD-83E9-3B794C32C112";

        /// <summary>
        /// Get app list Id.
        /// </summary>
        public static string DeviceActionsAppListId = "BD7942C0-DB63-4F5D-BBE2-62EA987C0B16";

        /// <summary>
        /// Get firmware download button Id.
        /// </summary>
        public static string DeviceActionsFirmwareDownloadButtonId = "F2CD4B15-240E-4633-BA91-4FCEAC08B50F";

        /// <summary>
        /// Get update cancel button Id.
        /// </summary>
        public static string DeviceActionsFirmwareDownloadCancelId = "128333FF-2818-45C1-AB48-37EEAFF2D6ED";

        /// <summary>
        /// Get update local files button Id.
        /// </summary>
        public static string DeviceActionsFirmwareLocalFilesButtonId = "10D72CDC-614C-428E-B47B-A4D4493F14E5";
        #endregion
    }
}
