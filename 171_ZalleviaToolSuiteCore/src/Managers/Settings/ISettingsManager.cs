/*
 * Exposes the suite's settings as properties, such as window placement, language, startup mode,
 * paths, proxy, CODESYS switches, package, firmware and app filters, telemetry choices and layout
 * widths. OnSettingChanged notifies listeners through SettingChangedHandler, and Save and Upgrade
 * act on the settings as a whole.
 */
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using System.Globalization;
using System.Windows;

namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    public interface ISettingsManager
    {   
        event SettingChangedHandler OnSettingChanged;

        /// <summary>
        /// Tool and extension configurations are each held as one string, as are the deactivated
        /// dialogs and the firmware and app notifications further down.
        /// </summary>
        string ToolConfigurations { get; set; }

        string ExtensionConfigurations { get; set; }

        string ProjectDefaultPath { get; set; }

        CultureInfo Language { get; }

        StartupMode StartupMode { get; set; }

        /// <summary>
        /// Height, width, left, top and the WPF WindowState together describe the main window
        /// placement, with the sizes as doubles.
        /// </summary>
        double WindowHeight { get; set; }

        double WindowWidth { get; set; }

        double WindowLeft { get; set; }

        double WindowTop { get; set; }

        WindowState WindowState { get; set; }

        string DefaultSubDirectory { get; }

        string ApplicationName { get; }

        string ProjectFileExtension { get; }

        string RecentProjectsListPath { get; set; }

        string RecentArchivesListPath { get; set; }

        /// <summary>
        /// Proxy is an unsigned number, not an enum, and the user-defined proxy URI and domain are
        /// separate strings beside it.
        /// </summary>
        uint Proxy { get; set; }

        string UserDefinedProxyUri { get; set; }

        string UserDefinedProxyDomain { get; set; }

        string LanguageName { get; set; }

        string AppVersion { get; set; }

        bool EnableErrorReport { get; }

        string DatastoreMigrationsFolder { get; }

        long LastStartupDuration { get; set; }

        bool MessageManagerVisibile { get; set; }

        /// <summary>
        /// DebugEnable and DebugEffective are separate read-only flags, so neither can be switched
        /// through this interface.
        /// </summary>
        bool DebugEnable { get; }

        bool DebugEffective { get; }

        bool AutoSearchForUpdatesEnable { get; set; }

        bool NotificationPopupEnable { get; set; }

        bool SameIpAddressNotificationEnable { get; set; }
        
        string FirmwareNotifications { get; set; }

        int RecentProjectsWidth { get; set; }

        int RecentProjectsBackstageWidth { get; set; }

        string ProjectAutostartUrl { get; set; }

        /// <summary>
        /// Of the CODESYS flags, the installation selector flag is read-only, while shadow copy and
        /// disabling CODESYS can be set.
        /// </summary>
        bool CodesysInstallationSelectorEnabled { get; }

        bool CodesysShadowCopyDisabled { get; set; }

        bool CodesysDisabled { get; set; }

        string DeactivatedDialogs { get; set; }

        bool OnlyActiveProducts { get; set; }

        bool ShowHiddenCatalogItems { get; set; }

        bool OnlySecurePackages { get; set; }

        bool LingerPackages { get; set; }

        bool EmbeddedApddsDisabled { get; set; }

        string ScanMockup { get; set; }

        bool HideIncompatibleFirmware { get; set; }

        bool HideIncompatibleApps { get; set; }

        bool UsageAnalysis { get; set; }

        bool ShowUsageAnalysisDialog { get; set; }

        bool LastTelemetryActivationStatus { get; set; }

        string FirmwareExportDirectory { get; set; }

        bool KeepUIResponsiveOnComponentInit { get; set; }

        bool SupportFieldbusScan { get; set; }

        /// <summary>
        /// These widths are ints, unlike the window sizes, which are doubles.
        /// </summary>
        int RecentRepositoriesPluginsWidth { get; set; }

        int RecentRepositoriesExtensionsWidth { get; set; }

        int RecentRepositoriesFirmwaresWidth { get; set; }

        int RecentRepositoriesIoddsWidth { get; set; }

        bool PositioningDrivesImportEnable { get; set; }

        string AppExportDirectory { get; set; }

        string AppNotifications { get; set; }

        void Save();

        void Upgrade();
    }

    /// <summary>
    /// Delegate for OnSettingChanged, taking only the setting changed event arguments.
    /// </summary>
    public delegate void SettingChangedHandler(SettingChangedEventArgs eventArgs);
}
