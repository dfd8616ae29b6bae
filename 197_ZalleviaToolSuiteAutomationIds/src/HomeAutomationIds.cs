/*
 * Holds string identifiers, each written as a GUID, for elements of the home view. They are
 * grouped by name: support and navigator views, the scan and catalog sidebars, plugin and
 * multi-plugin context entries, alignment, scan actions, zoom controls, the device-details sidebar
 * and component markup indicators. Only the first member is a constant. All the others are public
 * static fields, so callers read them when the code runs and do not compile their values in. The
 * class has no methods and keeps no state beyond these values.
 */
namespace Zallevia.ToolSuite.AutomationIds
{
    /// <summary>
    /// Static, so it is never instantiated, and each value is reached through the class name.
    /// </summary>
    public static class HomeAutomationIds
    {
        /// <summary>
        /// As a const, this value is copied into every assembly that uses it at compile time, so an
        /// edit reaches those assemblies only after they are rebuilt. It can also serve where C#
        /// requires a constant expression, such as an attribute argument or a case label, which the
        /// fields below cannot.
        /// </summary>
        public const string SupportItemViewId = "7A6BC684-7627-4D93-8F3A-DA8B8196C6A2";
        /// <summary>
        /// From here on the members are ordinary static fields, not readonly. Their values are set
        /// when the type initializes and read at each use, so a changed value reaches callers
        /// without recompiling them, and any code can also assign a new one.
        /// </summary>
        public static string NavigatorTreeViewId = "DA709F35-B180-4D16-A7BD-56DE3571E8C8";

        /// <summary>
        /// The scan sidebar has its own tab header, search box, scan and identify buttons, and the
        /// name, type and IP fields shown for a device.
        /// </summary>
        public static string ScanSidebarTabheaderId = "F5AA273B-CB83-44AC-BD7A-C3689F0816E9";
        public static string ScanSidebarSearchTextBoxId = "86912A4E-97A9-41E9-BD07-BE538826F9E8";
        public static string ScanSidebarScanButtonId = "1B7438D1-60E0-407D-87DD-9FBBE61783FA";
        public static string ScanSidebarDeviceIdentifyButtonId = "79767D8F-EE41-4FCC-AB91-C71551306D91";
        public static string ScanSidebarDeviceNameId = "166E6549-187C-4B33-ABA2-37390BCC4018";
        public static string ScanSidebarDeviceTypeId = "6DCDA6E2-E6C4-4A06-BBCC-552DD21A8110";
        public static string ScanSidebarDeviceIPId = "04690CB4-D922-4EDA-A892-AFD2CAAE4B71";



        /// <summary>
        /// The catalog sidebar exposes only its tab header here.
        /// </summary>
        public static string CatalogSidebarTabheaderId = "C0DC8D9B-147B-4A0E-B6F5-E4365ADCF00E";

        // Scan / Add / Identify Context Menu
        public static string OpenpluginContextId = "FA446CFE-8E9F-492B-9E04-A30FF86FE4B0";
        /// <summary>
        /// The copy, paste, delete and rename entries belong to the same single-plugin context
        /// group as the open entry above them.
        /// </summary>
        public static string CopypluginContextId = "51A3FE5B-8EDE-48ED-957E-1FFF07B864A5";
        public static string PastepluginContextId = "8B1384C9-1724-4649-8675-627AB559D948";
        public static string DeletepluginContextId = "02BEA86A-3F35-447A-9D50-BAB6B588D592";
        public static string RenamepluginContextId = "042DEF7D-81C3-4D04-85DF-C2E5D973677A";
        public static string EthercatScanPluginContextId = "FFC795CC-174C-4AD4-AD56-88E59B7F335A";
        public static string ApScanPluginContextId = "CC083319-244E-4622-8562-76E71AE8214D";
        /// <summary>
        /// The Multi entries carry values separate from the single-plugin entries above, so the two
        /// sets can be told apart even where the action is the same.
        /// </summary>
        public static string OpenMultiPluginContextId = "AE8599A5-A23A-43BF-BDFB-FAA81B8DD4EE";
        public static string CopyMultiPluginContextId = "67EA720E-8A64-4882-A672-6CC113D48130";
        public static string PasteMultiPluginContextId = "5AB3CE3B-19A9-43E0-9FAA-46C164AC81C1";
        public static string DeleteMultiPluginContextId = "147FE1AA-4334-4F68-8688-ACFD6B7CC139";
        public static string AddMultiPluginContextId = "CC84553C-45A6-44E8-B74E-963DB8986087";
        public static string SelectNetworkMultiPluginContextId = "782D15FB-FCF5-4877-819C-CADBE88ADEFF";

        /// <summary>
        /// The four alignment entries and the create-connections entry.
        /// </summary>
        public static string AlignTopContextId = "1E0C32A0-EE14-4F8F-B069-27234E38C38B";
        public static string AlignBottomContextId = "002CB3D2-D99B-4EE5-9420-0E40ED686FAA";
        public static string AlignLeftContextId = "78C4446C-5770-47F1-969D-AE6398253CD4";
        public static string AlignRightContextId = "C09B1532-7BAE-47E6-B4AC-946F397B20B5";
        public static string CreateConnectionsContextId = "361A6868-9B33-48A3-A538-72F182A34500";


        /// <summary>
        /// These Scan values differ from the ScanSidebar values above, including the identify
        /// action, which has its own value in each group.
        /// </summary>
        public static string ScanIdentifyId = "C9D49C3B-9E13-4125-916C-52D4A76F9905";
        public static string ScanCopyIpId = "6A1258B3-B180-49CD-9A80-8A25040F6030";
        public static string ScanNetworkSettingsId = "F1EAB3C7-30CD-43D9-9C60-9129489E39F1";
        public static string ScanChangeDeviceNameId = "F9696834-83F7-44C3-A6B6-5168601F3F36";
        public static string ScanAddToProjectId = "17ECE806-0D6A-4936-B4AA-D02C5DEC03F1";
        public static string ScanEthercatId = "74171F55-D0EC-4EE1-B406-56C640CD0D7C";
        public static string ScanApId = "644904D0-D728-4E71-B30F-7726758200BC";
        public static string ScanHomepageId = "966BDB05-EABD-4ED7-B5B2-4E0E36085057";

        /// <summary>
        /// These three entries have Context in their names like the menu entries above but form
        /// their own group.
        /// </summary>
        public static string ScanChooseProductContextId = "5DAC5EA8-4001-4633-853B-ED12BFF6F872";
        public static string CheckHeroButtonContextId = "6317A277-19C0-4366-8710-E8F92409106F";
        public static string AddDeviceToProjectContextId = "BAEED337-58D3-4FF5-9D58-D5C85F1CFDF7";

        /// <summary>
        /// Zoom controls: a reset button, the text showing the zoom value, and the slider.
        /// </summary>
        public static string ResetZoomButtonId = "6C7AD280-E074-4CC4-A822-4F8D315EC337";
        public static string ZoomValueTextId = "E3CB385D-16CE-435A-981A-E82A46754CB9";
        public static string ZoomSliderId = "CE6E9050-2E13-4CEA-A18D-9A749AF6D710";

        /// <summary>
        /// The device-details sidebar has a tab header, items for the kinds of device documents,
        /// and a component action button.
        /// </summary>
        public static string DeviceDetailsSidebarTabheaderId = "DB74F91E-2827-4E92-BE5E-07AC46F3F30A";
        public static string DeviceDetailsItemId = "FF641B31-E6EE-4B58-99E8-1B7F77DA3CA9";
        public static string ManualsItemId = "0841D21A-6494-4666-9F14-3931B58AF051";
        public static string ApplicationNotesItemId = "30B00EB5-4610-4243-BC45-5B6226D69723";
        public static string DeviceDescriptionsItemId = "A8CB4413-89BB-4EE1-9724-A846EB39E8DC";
        public static string FunctionBlocksItemId = "CF297D5C-7F4D-40E1-8C9D-F4CE9F235431";
        public static string CertificatesItemId = "9912635D-A727-4D8E-87BF-5F59E60948C9";
        public static string ComponentDetailsActionButtonId = "6A4BBF0E-D20D-48DD-96A2-E76720DCBAF0";
        /// <summary>
        /// This value is the only lowercase GUID in the class, so an exact ordinal comparison
        /// against it must use the same casing.
        /// </summary>
        public static string SecurityAdvisoriesItemId = "4b6b92a9-f933-4b28-bab5-b253c2fe5b14";

        /// <summary>
        /// Back navigation, the order code and part number in the product view, and the golden
        /// device entry in plugin details.
        /// </summary>
        public static string NavigateBackButtonId = "32C26EE7-3085-4E6F-909B-5AC6EABCC999";
        public static string ProductViewItemOrderCodeId = "C30B85D0-BB39-4AAC-8351-16313E6D11FD";
        public static string ProductViewItemPartnumberId = "9CCBED36-B45C-4A3F-AC64-68DFA61F9911";
        public static string GoldenDeviceInPluginDetailsId = "F5FCA9BE-C4EE-4196-A1EF-030C72CBF14D";
        /// <summary>
        /// The status images and control for component markup, followed by the waiting adorner of
        /// the component overlay.
        /// </summary>
        public static string ComponentMarkupCodesysDeviceStatusImageId = "8E112C6E-6CBF-4607-9A33-4621ACADB129";
        public static string ComponentMarkupCodesysMasterStatusImageId = "AD493727-CD4E-484B-9FBB-CD4873F939F6";
        public static string ComponentMarkupCodesysSlaveStatusImageId = "4BB28673-C9EA-4685-B18C-742EF209A281";
        public static string ComponentMarkupDeviceStatusUserControlId = "605D6106-F810-423A-86B3-37536F677950";
        public static string ComponentOverlayWaitingAdornerId = "F4E056F3-A0BE-4BFE-BEA5-084DE84D8AED";
    }
}
