namespace Zallevia.ToolSuite.Core.Properties
{
    /// <summary>
    /// The suite's settings (the settings manager reads and saves them). Application-scoped ones are read only; the user-scoped ones are saved per user.
    /// </summary>
    [global::System.Configuration.SettingsProvider(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string AppExportDirectory
        {
            get => (string)this["AppExportDirectory"];
            set => this["AppExportDirectory"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string AppNotifications
        {
            get => (string)this["AppNotifications"];
            set => this["AppNotifications"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string AppVersion
        {
            get => (string)this["AppVersion"];
            set => this["AppVersion"] = value;
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Zallevia Automation Suite")]
        public string ApplicationName
        {
            get => (string)this["ApplicationName"];
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool AutoSearchForUpdatesEnable
        {
            get => (bool)this["AutoSearchForUpdatesEnable"];
            set => this["AutoSearchForUpdatesEnable"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool CodesysDisabled
        {
            get => (bool)this["CodesysDisabled"];
            set => this["CodesysDisabled"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool CodesysInstallationSelectorEnabled
        {
            get => (bool)this["CodesysInstallationSelectorEnabled"];
            set => this["CodesysInstallationSelectorEnabled"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool CodesysShadowCopyDisabled
        {
            get => (bool)this["CodesysShadowCopyDisabled"];
            set => this["CodesysShadowCopyDisabled"] = value;
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Migrations")]
        public string DatastoreMigrationsFolder
        {
            get => (string)this["DatastoreMigrationsFolder"];
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string DeactivatedDialogs
        {
            get => (string)this["DeactivatedDialogs"];
            set => this["DeactivatedDialogs"] = value;
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Projects")]
        public string DefaultSubDirectory
        {
            get => (string)this["DefaultSubDirectory"];
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool EmbeddedApddsDisabled
        {
            get => (bool)this["EmbeddedApddsDisabled"];
            set => this["EmbeddedApddsDisabled"] = value;
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool EnableErrorReport
        {
            get => (bool)this["EnableErrorReport"];
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ExtensionConfigurations
        {
            get => (string)this["ExtensionConfigurations"];
            set => this["ExtensionConfigurations"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string FirmwareExportDirectory
        {
            get => (string)this["FirmwareExportDirectory"];
            set => this["FirmwareExportDirectory"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string FirmwareNotifications
        {
            get => (string)this["FirmwareNotifications"];
            set => this["FirmwareNotifications"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HideIncompatibleApps
        {
            get => (bool)this["HideIncompatibleApps"];
            set => this["HideIncompatibleApps"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HideIncompatibleFirmware
        {
            get => (bool)this["HideIncompatibleFirmware"];
            set => this["HideIncompatibleFirmware"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool KeepUIResponsiveOnComponentInit
        {
            get => (bool)this["KeepUIResponsiveOnComponentInit"];
            set => this["KeepUIResponsiveOnComponentInit"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("en")]
        public string Language
        {
            get => (string)this["Language"];
            set => this["Language"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public long LastStartupDuration
        {
            get => (long)this["LastStartupDuration"];
            set => this["LastStartupDuration"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool LastTelemetryActivationStatus
        {
            get => (bool)this["LastTelemetryActivationStatus"];
            set => this["LastTelemetryActivationStatus"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool LingerPackages
        {
            get => (bool)this["LingerPackages"];
            set => this["LingerPackages"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool MessageManagerVisibile
        {
            get => (bool)this["MessageManagerVisibile"];
            set => this["MessageManagerVisibile"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool NotificationPopupEnable
        {
            get => (bool)this["NotificationPopupEnable"];
            set => this["NotificationPopupEnable"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool OnlyActiveProducts
        {
            get => (bool)this["OnlyActiveProducts"];
            set => this["OnlyActiveProducts"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool OnlySecurePackages
        {
            get => (bool)this["OnlySecurePackages"];
            set => this["OnlySecurePackages"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string OperationMode
        {
            get => (string)this["OperationMode"];
            set => this["OperationMode"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool PositioningDrivesImportEnable
        {
            get => (bool)this["PositioningDrivesImportEnable"];
            set => this["PositioningDrivesImportEnable"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ProjectAutostartUrl
        {
            get => (string)this["ProjectAutostartUrl"];
            set => this["ProjectAutostartUrl"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ProjectDefaultPath
        {
            get => (string)this["ProjectDefaultPath"];
            set => this["ProjectDefaultPath"] = value;
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue(".fsp")]
        public string ProjectFileExtension
        {
            get => (string)this["ProjectFileExtension"];
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public uint Proxy
        {
            get => (uint)this["Proxy"];
            set => this["Proxy"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string RecentArchivesListPath
        {
            get => (string)this["RecentArchivesListPath"];
            set => this["RecentArchivesListPath"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentProjectsBackstageWidth
        {
            get => (int)this["RecentProjectsBackstageWidth"];
            set => this["RecentProjectsBackstageWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string RecentProjectsListPath
        {
            get => (string)this["RecentProjectsListPath"];
            set => this["RecentProjectsListPath"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentProjectsWidth
        {
            get => (int)this["RecentProjectsWidth"];
            set => this["RecentProjectsWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentRepositoriesExtensionsWidth
        {
            get => (int)this["RecentRepositoriesExtensionsWidth"];
            set => this["RecentRepositoriesExtensionsWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentRepositoriesFirmwaresWidth
        {
            get => (int)this["RecentRepositoriesFirmwaresWidth"];
            set => this["RecentRepositoriesFirmwaresWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentRepositoriesIoddsWidth
        {
            get => (int)this["RecentRepositoriesIoddsWidth"];
            set => this["RecentRepositoriesIoddsWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int RecentRepositoriesPluginsWidth
        {
            get => (int)this["RecentRepositoriesPluginsWidth"];
            set => this["RecentRepositoriesPluginsWidth"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool SameIpAddressNotificationEnable
        {
            get => (bool)this["SameIpAddressNotificationEnable"];
            set => this["SameIpAddressNotificationEnable"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ScanMockup
        {
            get => (string)this["ScanMockup"];
            set => this["ScanMockup"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ShowHiddenCatalogItems
        {
            get => (bool)this["ShowHiddenCatalogItems"];
            set => this["ShowHiddenCatalogItems"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool ShowUsageAnalysisDialog
        {
            get => (bool)this["ShowUsageAnalysisDialog"];
            set => this["ShowUsageAnalysisDialog"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string StartupMode
        {
            get => (string)this["StartupMode"];
            set => this["StartupMode"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SupportFieldbusScan
        {
            get => (bool)this["SupportFieldbusScan"];
            set => this["SupportFieldbusScan"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ToolConfigurations
        {
            get => (string)this["ToolConfigurations"];
            set => this["ToolConfigurations"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool UsageAnalysis
        {
            get => (bool)this["UsageAnalysis"];
            set => this["UsageAnalysis"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UserDefinedProxyDomain
        {
            get => (string)this["UserDefinedProxyDomain"];
            set => this["UserDefinedProxyDomain"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string UserDefinedProxyUri
        {
            get => (string)this["UserDefinedProxyUri"];
            set => this["UserDefinedProxyUri"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("700")]
        public double WindowHeight
        {
            get => (double)this["WindowHeight"];
            set => this["WindowHeight"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("100")]
        public double WindowLeft
        {
            get => (double)this["WindowLeft"];
            set => this["WindowLeft"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("Normal")]
        public global::System.Windows.WindowState WindowState
        {
            get => (global::System.Windows.WindowState)this["WindowState"];
            set => this["WindowState"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("100")]
        public double WindowTop
        {
            get => (double)this["WindowTop"];
            set => this["WindowTop"] = value;
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("1200")]
        public double WindowWidth
        {
            get => (double)this["WindowWidth"];
            set => this["WindowWidth"] = value;
        }
    }
}
