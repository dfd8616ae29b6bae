namespace Zallevia.Plugin.IOLink.Localization
{
    using System.Globalization;
    using System.Resources;

    // Neither this class nor its .resx is in the checkout; written with the texts the REST API (043) and the logic (041)
    // read (worded from their names).

    /// <summary>
    /// The IO-Link plug-in's localizable texts.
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
    }
}
