/*
 * Defines the string names the suite uses for telemetry, built by joining a few reusable prefixes
 * that each end in an underscore. Composed names take the form Area_Subarea_Action, such as
 * Backstage_Open or RightSidebar_Tab_Catalog, while a set of plain words stands alone. The
 * composed fields are static readonly rather than const, so they are computed during type
 * initialization in declaration order, and each prefix must be declared above every field that
 * uses it. Only the Suite, SubScan and Page prefixes are public, letting callers build further
 * names of the same shape.
 */
namespace Zallevia.ToolSuite.Core.Managers.Telemetry
{
    public static class TelemetryNames
    {
        /// <summary>
        /// A char constant, so interpolating it into the prefixes below does not depend on field
        /// initialization order.
        /// </summary>
        private const char Separator = '_';

        // Prefixes
        public static readonly string Suite = $"Suite{Separator}";
        /// <summary>
        /// Public like Suite and Page; no name in this class is built from it, and SubScanCodesys
        /// below places the word SubScan last without a separator.
        /// </summary>
        public static readonly string SubScan = $"SubScan{Separator}";
        /// <summary>
        /// Private prefixes exist only to build the names below. If one were moved below a field
        /// that uses it, that field would read null, which string concatenation treats as empty, so
        /// Section + "Scan" would quietly become just "Scan".
        /// </summary>
        private static readonly string Section = $"Section{Separator}";
        private static readonly string Tab = $"Tab{Separator}";
        private static readonly string Backstage = $"Backstage{Separator}";
        private static readonly string BackstageItem = $"BackstageItem{Separator}";
        private static readonly string ConnectionDashboardPopup = $"ConnectionDashboardPopup{Separator}";
        private static readonly string RightSidebar = $"RightSidebar{Separator}";
        private static readonly string LeftSidebar = $"LeftSidebar{Separator}";
        private static readonly string Catalog = $"Catalog{Separator}";
        private static readonly string Scan = $"Scan{Separator}";
        private static readonly string DeviceDetails = $"DeviceDetails{Separator}";
        private static readonly string Support = $"Support{Separator}";
        private static readonly string TopologyEditor = $"TopologyEditor{Separator}";
        private static readonly string Workspace = $"Workspace{Separator}";
        private static readonly string Popup = $"Popup{Separator}";
        private static readonly string ContextTab = $"ContextTab{Separator}";
        /// <summary>
        /// Public and not used by any name in this class, so callers append their own page
        /// identifier.
        /// </summary>
        public static readonly string Page = $"Page{Separator}";

        /// <summary>
        /// Plain names with no prefix or separator; several of them also serve as the first part of
        /// composed names further down.
        /// </summary>
        public static readonly string Startup = "Startup";
        public static readonly string SessionDurationMinutes = "SessionDurationMinutes";
        public static readonly string StartPage = "StartPage";
        public static readonly string DeviceScan = "DeviceScan";
        public static readonly string DeviceScanSection = "DeviceScanSection";
        public static readonly string DeviceTool = "DeviceTool";
        public static readonly string FunctionTool = "FunctionTool";
        public static readonly string SubScanCodesys = "CodesysSubScan";
        public static readonly string FirmwareCompatibilityCheck = "FirmwareCompatibilityCheck";
        public static readonly string AppCompatibilityCheck = "AppCompatibilityCheck";
        public static readonly string CodesysOpen = "CodesysOpen";
        public static readonly string CodesysClose = "CodesysClose";
        public static readonly string ContextMenu = "ContextMenu";
        public static readonly string CodesysSession = "CodesysSession";
        public static readonly string CommandLine = "CommandLine";
        public static readonly string FirmwareTopology = "FirmwareTopology";

        /// <summary>
        /// Section is "Section_", so this yields "Section_Scan"; the other section names follow the
        /// same pattern.
        /// </summary>
        public static readonly string SectionScan = Section + "Scan";
        public static readonly string SectionInstallDevicePlugIns = Section + "InstallDevicePlugIns";
        public static readonly string SectionImportData = Section + "ImportData";
        public static readonly string SectionInstallCodesys = Section + "InstallCodesys";
        public static readonly string SectionNewProject = Section + "NewProject";
        public static readonly string SectionLastUsedProject = Section + "LastUsedProject";

        /// <summary>
        /// Yields "Tab_Workspace" and so on; the same Tab prefix is reused inside the right sidebar
        /// names.
        /// </summary>
        public static readonly string TabWorkspace = Tab + "Workspace";
        public static readonly string TabScanList = Tab + "ScanList";
        public static readonly string TabHelp = Tab + "Help";
        public static readonly string TabPlugIn = Tab + "PlugIn";

        /// <summary>
        /// Import names carry no prefix at all.
        /// </summary>
        public static readonly string EngineeringProjectImport = "EngineeringProjectImport";
        public static readonly string SystemConfiguratorImport = "SystemConfiguratorImport";
        public static readonly string OrderCodeImport = "OrderCodeImport";

        public static readonly string WorkspaceLogin = Workspace + "Login";
        public static readonly string WorkspaceLogout = Workspace + "Logout";

        /// <summary>
        /// Backstage_ and BackstageItem_ are separate prefixes, so "Backstage_Open" and
        /// "BackstageItem_Open" are distinct names.
        /// </summary>
        public static readonly string BackstageLogin = Backstage + "Login";
        public static readonly string BackstageOpen = Backstage + "Open";
        public static readonly string BackstageClose = Backstage + "Close";

        public static readonly string BackstageItemNew = BackstageItem + "New";
        public static readonly string BackstageItemOpen = BackstageItem + "Open";
        public static readonly string BackstageItemInformation = BackstageItem + "Information";
        public static readonly string BackstageItemSave = BackstageItem + "Save";
        public static readonly string BackstageItemSaveAs = BackstageItem + "SaveAs";
        public static readonly string BackstageItemCloseProject = BackstageItem + "CloseProject";
        public static readonly string BackstageItemImport = BackstageItem + "Import";
        public static readonly string BackstageItemExport = BackstageItem + "Export";
        public static readonly string BackstageItemRepository = BackstageItem + "Repository";
        public static readonly string BackstageItemOptions = BackstageItem + "Options";
        public static readonly string BackstageItemAbout = BackstageItem + "About";
        public static readonly string BackstageItemExit = BackstageItem + "Exit";

        public static readonly string ConnectionDashboardPopupOpen = ConnectionDashboardPopup + "Open";
        public static readonly string ConnectionDashboardPopupFilterStatus = ConnectionDashboardPopup + "FilterStatus";
        public static readonly string ConnectionDashboardPopupView = ConnectionDashboardPopup + "View";
        public static readonly string ConnectionDashboardPopupContextMenu = ConnectionDashboardPopup + "ContextMenu";

        /// <summary>
        /// DeviceScan is a plain name rather than a prefix, so the separator is inserted
        /// explicitly, giving "DeviceScan_Selection".
        /// </summary>
        public static readonly string DeviceScanSelection = $"{DeviceScan}{Separator}Selection";
        public static readonly string DeviceScanIdentify = $"{DeviceScan}{Separator}Identify";
        public static readonly string DeviceScanDeviceAction = $"{DeviceScan}{Separator}DeviceAction";
        public static readonly string DeviceScanRightClick = $"{DeviceScan}{Separator}RightClick";

        /// <summary>
        /// No separator is added because DeviceTool has none, giving "DeviceToolStartupInSeconds"
        /// and "DeviceToolUIStartupInSeconds".
        /// </summary>
        public static readonly string DeviceToolStartup = DeviceTool + "StartupInSeconds";
        public static readonly string DeviceToolUIStartup = DeviceTool + "UIStartupInSeconds";

        /// <summary>
        /// Likewise joined without a separator: "FunctionToolStartupInSeconds".
        /// </summary>
        public static readonly string FunctionToolStartup = FunctionTool + "StartupInSeconds";

        public static readonly string RightSidebarExpand = RightSidebar + "Expand";
        public static readonly string RightSidebarCollapse = RightSidebar + "Collapse";

        /// <summary>
        /// Prefixes chain, each contributing its own underscore: "RightSidebar_Catalog_AddDevice".
        /// </summary>
        public static readonly string RightSidebarCatalogAddDevice = RightSidebar + Catalog + "AddDevice";
        public static readonly string RightSidebarCatalogSearch = RightSidebar + Catalog + "Search";
        public static readonly string RightSidebarScanSearch = RightSidebar + Scan + "Search";

        /// <summary>
        /// Four parts joined by prefixes:
        /// "RightSidebar_DeviceDetails_Support_DownloadAllDocuments".
        /// </summary>
        public static readonly string RightSidebarDeviceDetailsDownloadAllDocuments = RightSidebar + DeviceDetails + Support + "DownloadAllDocuments";
        public static readonly string RightSidebarDeviceDetailsDownloadDocument = RightSidebar + DeviceDetails + Support + "DownloadDocument";

        /// <summary>
        /// "RightSidebar_Tab_Catalog"; the Tab part keeps these apart from the catalog and scan
        /// action names above.
        /// </summary>
        public static readonly string RightSidebarTabCatalog = RightSidebar + Tab + "Catalog";
        public static readonly string RightSidebarTabScan = RightSidebar + Tab + "Scan";
        public static readonly string RightSidebarTabScanAddDevice = RightSidebar + Tab + Scan + "AddDevice";
        public static readonly string RightSidebarTabDeviceDetails = RightSidebar + Tab + "DeviceDetails";
        /// <summary>
        /// FirmwareTopology is a plain name, so a separator is added after it:
        /// "RightSidebar_FirmwareTopology_TransferToDevices", with the cancel value ending in
        /// "TransferCancelled".
        /// </summary>
        public static readonly string RightSidebarTransferToDevicesButton = $"{RightSidebar}{FirmwareTopology}{Separator}TransferToDevices";
        public static readonly string RightSidebarTransferToDevicesCancelButton = $"{RightSidebar}{FirmwareTopology}{Separator}TransferCancelled";
        /// <summary>
        /// These two values contain no Tab part: "RightSidebar_DeviceDetails_Support" and
        /// "RightSidebar_DeviceDetails_DeviceDetails".
        /// </summary>
        public static readonly string RightSidebarTabDeviceDetailsSupport = RightSidebar + DeviceDetails + "Support";
        public static readonly string RightSidebarTabDeviceDetailsDeviceDetails = RightSidebar + DeviceDetails + "DeviceDetails";

        public static readonly string LeftSidebarExpand = LeftSidebar + "Expand";
        public static readonly string LeftSidebarCollapse = LeftSidebar + "Collapse";

        /// <summary>
        /// Three-part names such as "TopologyEditor_Workspace_AutoConnect"; the value for the
        /// ManualConnection field ends in just "Connection".
        /// </summary>
        public static readonly string TopologyEditorWorkspaceAutoConnect = TopologyEditor + Workspace + "AutoConnect";
        public static readonly string TopologyEditorWorkspaceDeviceManualConnection = TopologyEditor + Workspace + "Connection";
        public static readonly string TopologyEditorWorkspaceDeviceCreateConnections = TopologyEditor + Workspace + "CreateConnections";
        /// <summary>
        /// Four-part names such as "TopologyEditor_Workspace_Popup_AddDeviceOpen"; several suffixes
        /// differ in case or wording from their field names, for example "APDeviceScanOpen", and
        /// two contain a hyphen.
        /// </summary>
        public static readonly string TopologyEditorWorkspacePopupAddDeviceOpen = TopologyEditor + Workspace + Popup + "AddDeviceOpen";
        public static readonly string TopologyEditorWorkspacePopupApDeviceScanOpen = TopologyEditor + Workspace + Popup + "APDeviceScanOpen";
        public static readonly string TopologyEditorWorkspacePopupEtherCatScanOpen = TopologyEditor + Workspace + Popup + "EtherCATScanOpen";
        public static readonly string TopologyEditorWorkspacePopupIOLinkDeviceScanOpen = TopologyEditor + Workspace + Popup + "IO-LinkDevicesScanOpen";
        public static readonly string TopologyEditorWorkspacePopupApDevicesAdd = TopologyEditor + Workspace + Popup + "APDevicesAdd";
        public static readonly string TopologyEditorWorkspacePopupEtherCatDevicesAdd = TopologyEditor + Workspace + Popup + "EtherCATDevicesAdd";
        public static readonly string TopologyEditorWorkspacePopupIOLinkDevicesAdd = TopologyEditor + Workspace + Popup + "IO-LinkDevicesAdd";
        public static readonly string TopologyEditorWorkspaceDevicePaste = TopologyEditor + Workspace + "DevicePaste";
        public static readonly string TopologyEditorWorkspaceZoom = TopologyEditor + Workspace + "Zoom";
        public static readonly string TopologyEditorWorkspaceViewportScrolling = TopologyEditor + Workspace + "ViewportScrolling";
        public static readonly string TopologyEditorWorkspaceAutoAlign = TopologyEditor + Workspace + "AutoAlign";

        /// <summary>
        /// Its value "DeviceScan_DeviceInfo" groups it with the device scan names, although it is
        /// declared apart from them.
        /// </summary>
        public static readonly string DeviceInfo = $"{DeviceScan}{Separator}DeviceInfo";

        /// <summary>
        /// ContextTab is a prefix of its own, so these read "ContextTab_Control" and so on, not
        /// "Tab_" plus anything.
        /// </summary>
        public static readonly string ContextTabControl = ContextTab + "Control";
        public static readonly string ContextTabDiagnosis = ContextTab + "Diagnosis";
        public static readonly string ContextTabParametrization = ContextTab + "Parametrization";
        public static readonly string ContextTabProgramming = ContextTab + "Programming";

        /// <summary>
        /// The remaining names are single words with no prefix or separator.
        /// </summary>
        public static readonly string SearchPhrase = "SearchPhrase";

        public static readonly string Type = "Type";

        public static readonly string TypeId = "TypeId";

        public static readonly string ScrollType = "ScrollType";

        public static readonly string ZoomType = "ZoomType";

        public static readonly string ZoomRate = "ZoomRate";

        /// <summary>
        /// Distinct from SessionDurationMinutes above, although both values end in
        /// "DurationMinutes".
        /// </summary>
        public static readonly string DurationMinutes = "DurationMinutes";
    }
}
