namespace Zallevia.Plugin.IOLink.Localization
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The IO-Link plug-in's localizable texts, as the REST API (043), the logic (041) and the pages (044) read them.
    /// </summary>
    public class LocalizedTexts
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Zallevia.Plugin.IOLink.Localization.LocalizedTexts", typeof(LocalizedTexts).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string ConfigureTracePageCreateNewTraceChannelText => ResourceManager.GetString("ConfigureTracePageCreateNewTraceChannelText", Culture);

        public static string NoText => ResourceManager.GetString("NoText", Culture);

        public static string YesText => ResourceManager.GetString("YesText", Culture);

        public static string BackupRestoreConfirmOfflineMessage => ResourceManager.GetString("BackupRestoreConfirmOfflineMessage", Culture);

        public static string BackupRestoreConfirmOfflineTitle => ResourceManager.GetString("BackupRestoreConfirmOfflineTitle", Culture);

        public static string BackupRestoreContactingMasterMessage => ResourceManager.GetString("BackupRestoreContactingMasterMessage", Culture);

        public static string BackupRestoreFailedMessage => ResourceManager.GetString("BackupRestoreFailedMessage", Culture);

        public static string BackupRestoreFailedTitle => ResourceManager.GetString("BackupRestoreFailedTitle", Culture);

        public static string BackupRestoreGoOnlineMessage => ResourceManager.GetString("BackupRestoreGoOnlineMessage", Culture);

        public static string BackupRestoreGoOnlineTitle => ResourceManager.GetString("BackupRestoreGoOnlineTitle", Culture);

        public static string BackupRestoreNotAnIoLinkMasterMessage => ResourceManager.GetString("BackupRestoreNotAnIoLinkMasterMessage", Culture);

        public static string BackupRestoreNotAnIoLinkMasterTitle => ResourceManager.GetString("BackupRestoreNotAnIoLinkMasterTitle", Culture);

        public static string BackupRestoreNotReadyMessage => ResourceManager.GetString("BackupRestoreNotReadyMessage", Culture);

        public static string BackupRestoreNotReadyTitle => ResourceManager.GetString("BackupRestoreNotReadyTitle", Culture);

        public static string BackupRestoreNotRespondingMessage => ResourceManager.GetString("BackupRestoreNotRespondingMessage", Culture);

        public static string BackupRestoreNotRespondingTitle => ResourceManager.GetString("BackupRestoreNotRespondingTitle", Culture);

        public static string BackupRestoreProgressDialogTitle => ResourceManager.GetString("BackupRestoreProgressDialogTitle", Culture);

        public static string BackupRestoreStartedOnMasterMessage => ResourceManager.GetString("BackupRestoreStartedOnMasterMessage", Culture);

        public static string BackupRestoreSuccessMessage => ResourceManager.GetString("BackupRestoreSuccessMessage", Culture);

        public static string BackupRestoreSuccessTitle => ResourceManager.GetString("BackupRestoreSuccessTitle", Culture);

        public static string BackupRestoreUpdateCpxApMessage => ResourceManager.GetString("BackupRestoreUpdateCpxApMessage", Culture);

        public static string BackupRestoreUpdateCpxApTitle => ResourceManager.GetString("BackupRestoreUpdateCpxApTitle", Culture);

        public static string ConfigurationMismatchDeviceDifferentText => ResourceManager.GetString("ConfigurationMismatchDeviceDifferentText", Culture);

        public static string ConfigurationMismatchTitle => ResourceManager.GetString("ConfigurationMismatchTitle", Culture);

        public static string ConfigurationMismatchVendorDifferentText => ResourceManager.GetString("ConfigurationMismatchVendorDifferentText", Culture);

        public static string ConnectToDeviceFailedDialogText => ResourceManager.GetString("ConnectToDeviceFailedDialogText", Culture);

        public static string ConnectToDeviceFailedDialogTitle => ResourceManager.GetString("ConnectToDeviceFailedDialogTitle", Culture);

        public static string ConnectToDeviceProgressDialogText => ResourceManager.GetString("ConnectToDeviceProgressDialogText", Culture);

        public static string ConnectToDeviceProgressDialogTitle => ResourceManager.GetString("ConnectToDeviceProgressDialogTitle", Culture);

        public static string ConnectionLostDialogText => ResourceManager.GetString("ConnectionLostDialogText", Culture);

        public static string ConnectionLostDialogTitle => ResourceManager.GetString("ConnectionLostDialogTitle", Culture);

        public static string ErrorTitle => ResourceManager.GetString("ErrorTitle", Culture);

        public static string NoDevice => ResourceManager.GetString("NoDevice", Culture);

        public static string ObservationText => ResourceManager.GetString("ObservationText", Culture);

        public static string ParameterSynchronizationDialogFailureText => ResourceManager.GetString("ParameterSynchronizationDialogFailureText", Culture);

        public static string ParameterSynchronizationFailureDialogTitle => ResourceManager.GetString("ParameterSynchronizationFailureDialogTitle", Culture);

        public static string PortIsDeactivated => ResourceManager.GetString("PortIsDeactivated", Culture);

        public static string TraceConfigurationPageTitle => ResourceManager.GetString("TraceConfigurationPageTitle", Culture);

        public static string TraceRecordName => ResourceManager.GetString("TraceRecordName", Culture);

        public static string ApplyAndConnectText => ResourceManager.GetString("ApplyAndConnectText", Culture);

        public static string BackupRestoreNotSupportedTooltipText => ResourceManager.GetString("BackupRestoreNotSupportedTooltipText", Culture);

        public static string BackupRestoreOfflineTooltipText => ResourceManager.GetString("BackupRestoreOfflineTooltipText", Culture);

        public static string BackupRestoreTooltipText => ResourceManager.GetString("BackupRestoreTooltipText", Culture);

        public static string ConnectText => ResourceManager.GetString("ConnectText", Culture);

        public static string ConnectionPageMissingDiscriptionFallbackText => ResourceManager.GetString("ConnectionPageMissingDiscriptionFallbackText", Culture);

        public static string ConnectionPageTitle => ResourceManager.GetString("ConnectionPageTitle", Culture);

        public static string ConsolePageTitle => ResourceManager.GetString("ConsolePageTitle", Culture);

        public static string DebugPagesNavigationSidebarTitle => ResourceManager.GetString("DebugPagesNavigationSidebarTitle", Culture);

        public static string DeviceComparisonDialogDeviceMismatchDescriptionText => ResourceManager.GetString("DeviceComparisonDialogDeviceMismatchDescriptionText", Culture);

        public static string DeviceComparisonDialogVariantMismatchDescriptionText => ResourceManager.GetString("DeviceComparisonDialogVariantMismatchDescriptionText", Culture);

        public static string DeviceControlPageInformationNotAvailableText => ResourceManager.GetString("DeviceControlPageInformationNotAvailableText", Culture);

        public static string DeviceControlPageTextNoCommandsAvailableHeader => ResourceManager.GetString("DeviceControlPageTextNoCommandsAvailableHeader", Culture);

        public static string DeviceControlPageTextNoCommandsAvailableText => ResourceManager.GetString("DeviceControlPageTextNoCommandsAvailableText", Culture);

        public static string DeviceControlPageTextOfflineHeaderText => ResourceManager.GetString("DeviceControlPageTextOfflineHeaderText", Culture);

        public static string DeviceControlPageTitle => ResourceManager.GetString("DeviceControlPageTitle", Culture);

        public static string DeviceDetailsTitle => ResourceManager.GetString("DeviceDetailsTitle", Culture);

        public static string DevicePageTitle => ResourceManager.GetString("DevicePageTitle", Culture);

        public static string DeviceStatePageTitle => ResourceManager.GetString("DeviceStatePageTitle", Culture);

        public static string DiagnosisPagesNavigationSidebarTitle => ResourceManager.GetString("DiagnosisPagesNavigationSidebarTitle", Culture);

        public static string IODDPageTitle => ResourceManager.GetString("IODDPageTitle", Culture);

        public static string IOLinkDiagnosisWorkspaceTitle => ResourceManager.GetString("IOLinkDiagnosisWorkspaceTitle", Culture);

        public static string IOLinkPageTitle => ResourceManager.GetString("IOLinkPageTitle", Culture);

        public static string IOLinkParameterizationWorkspaceTitle => ResourceManager.GetString("IOLinkParameterizationWorkspaceTitle", Culture);

        public static string ItemDetailSidbarHeader => ResourceManager.GetString("ItemDetailSidbarHeader", Culture);

        public static string OfflineModeHeaderText => ResourceManager.GetString("OfflineModeHeaderText", Culture);

        public static string ParameterListPageTitle => ResourceManager.GetString("ParameterListPageTitle", Culture);

        public static string ParameterPagesNavigationSidebarTitle => ResourceManager.GetString("ParameterPagesNavigationSidebarTitle", Culture);

        public static string ParameterTitle => ResourceManager.GetString("ParameterTitle", Culture);

        public static string ProcessDataInputName => ResourceManager.GetString("ProcessDataInputName", Culture);

        public static string ProcessDataOutputName => ResourceManager.GetString("ProcessDataOutputName", Culture);

        public static string ProcessDataPageTitle => ResourceManager.GetString("ProcessDataPageTitle", Culture);

        public static string SelectedVersionMissingHeaderText => ResourceManager.GetString("SelectedVersionMissingHeaderText", Culture);

        public static string SelectedVersionMissingInfoText => ResourceManager.GetString("SelectedVersionMissingInfoText", Culture);

        public static string SynchronizeDisableTooltipText => ResourceManager.GetString("SynchronizeDisableTooltipText", Culture);

        public static string SynchronizeText => ResourceManager.GetString("SynchronizeText", Culture);

        public static string TraceDisplayPageTitle => ResourceManager.GetString("TraceDisplayPageTitle", Culture);

        public static string TraceLoadingMessage => ResourceManager.GetString("TraceLoadingMessage", Culture);

        public static string TraceStart => ResourceManager.GetString("TraceStart", Culture);

        public static string TraceStartDisabledTooltip => ResourceManager.GetString("TraceStartDisabledTooltip", Culture);

        public static string UnknownText => ResourceManager.GetString("UnknownText", Culture);

        public static string WatchlistText => ResourceManager.GetString("WatchlistText", Culture);

        public static string WriteAllNoOutputsDisabledTooltipText => ResourceManager.GetString("WriteAllNoOutputsDisabledTooltipText", Culture);

        public static string WriteProcessDataText => ResourceManager.GetString("WriteProcessDataText", Culture);

        public static string NumeralSystemDecText => ResourceManager.GetString("NumeralSystemDecText", Culture);

        public static string NumeralSystemHexText => ResourceManager.GetString("NumeralSystemHexText", Culture);
    }
}
