/*
 * Exposes the application's user settings as typed properties over the Settings.Default store and
 * announces each change to subscribers. Most getters read straight from the store, and most
 * setters write the value and then raise OnSettingChanged with the property's name. Writes stay in
 * memory until Save runs, and only ProjectDefaultPath calls Save itself. Some values are derived
 * or gated: Language is a lazily built CultureInfo and StartupMode is parsed from text. The two
 * debug flags live only in fields, and two hidden settings can be read and written only while
 * DebugEnable is true.
 */
using System;
using System.Globalization;
using System.Windows;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    using Settings = Zallevia.ToolSuite.Core.Properties.Settings;

    internal class SettingsManager : ISettingsManager
    {
        /// <summary>
        /// Created when the type is first initialized. Because the constructor is private, all
        /// callers share this one object, and with it one subscriber list and one cached culture.
        /// </summary>
        public static SettingsManager Instance { get; } = new SettingsManager();

        /// <summary>
        /// Both flags are held only in memory and are never written to Settings.Default, so they
        /// start false on every run and Save does not keep them.
        /// </summary>
        private bool _debugEnable;
        private bool _debugEffective;

        /// <summary>
        /// Starts null, which is why every setter raises through ?.; nothing is raised before a
        /// handler has been added.
        /// </summary>
        private WeakMulticastDelegate _onSettingChanged;
        /// <summary>
        /// The custom add and remove route subscriptions through WeakMulticastDelegate's Combine
        /// and Remove on _onSettingChanged. Handlers receive SettingChangedEventArgs carrying the
        /// name of the changed setting.
        /// </summary>
        public event SettingChangedHandler OnSettingChanged
        {
            add => WeakMulticastDelegate.Combine(ref _onSettingChanged, value);
            remove => WeakMulticastDelegate.Remove(ref _onSettingChanged, value);
        }

        private CultureInfo _cultureInfo;

        private SettingsManager()
        {
        }

        /// <summary>
        /// Like most setters here, this writes without saving and raises the event even when the
        /// new value equals the old one.
        /// </summary>
        public string ToolConfigurations
            {
            get => Settings.Default.ToolConfigurations;
            set
            {
                Settings.Default.ToolConfigurations = value;
                // The store is written before the event is raised, so a handler that reads the
                // property back gets the new value.
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ToolConfigurations)));
            }
        }

        public string ExtensionConfigurations
        {
            get => Settings.Default.ExtensionConfigurations;
            set
            {
                Settings.Default.ExtensionConfigurations = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ExtensionConfigurations)));
            }
        }

        public string ProjectDefaultPath
        {
            get => Settings.Default.ProjectDefaultPath;
            set
            {
                // Returning early on an equal value skips both the save and the event, so
                // assigning the same path again causes no disk write and no notification. The
                // invariant-culture comparison is case-sensitive, so "C:\Proj" and "c:\proj" count
                // as different.
                if (string.Equals(value, ProjectDefaultPath, StringComparison.InvariantCulture))
                {
                    return;
                }

                Settings.Default.ProjectDefaultPath = value;

                // Save persists the whole store, so values changed earlier through setters that do
                // not save are written here too.
                Save();
                
                // Raised only after Save returns. If Save throws, no event is raised, although the
                // in-memory value has already changed.
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ProjectDefaultPath)));
            }
        }

        public CultureInfo Language
        {
            // Built on first read from the stored language code and then cached. From then on only
            // LanguageName's setter replaces the cache; a later change to
            // Settings.Default.Language is not reflected here.
            get => _cultureInfo ?? (_cultureInfo = CreateCultureInfo(Settings.Default.Language));
            // Private, so the cache can change only through LanguageName, which also keeps
            // Settings.Default.Language in step with it.
            private set => _cultureInfo = value;
        }

        public StartupMode StartupMode
        {
            get
            {
                // The return value of TryParse is ignored. If the stored text is empty or matches
                // nothing, result stays at the enum's zero value, so a bad setting never throws.
                // Numeric text also parses: "3" yields (StartupMode)3 even if no member has that
                // value.
                Enum.TryParse<StartupMode>(Settings.Default.StartupMode, out var result);
                return result;
            }
            set
            {
                // Stored as the member name via ToString, which the getter's parse reads back. A
                // value with no named member is stored as its number.
                Settings.Default.StartupMode = value.ToString();
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(StartupMode)));
            }
        }

        /// <summary>
        /// The four window geometry values and WindowState are stored separately and each raises
        /// its own event, so restoring a window through these setters fires up to five
        /// notifications.
        /// </summary>
        public double WindowHeight
        {
            get => Settings.Default.WindowHeight;
            set
            {
                Settings.Default.WindowHeight = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(WindowHeight)));
            }
        }

        public double WindowWidth
        {
            get => Settings.Default.WindowWidth;
            set
            {
                Settings.Default.WindowWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(WindowWidth)));
            }
        }

        public double WindowLeft
        {
            get => Settings.Default.WindowLeft;
            set
            {
                Settings.Default.WindowLeft = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(WindowLeft)));
            }
        }

        public double WindowTop
        {
            get => Settings.Default.WindowTop;
            set
            {
                Settings.Default.WindowTop = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(WindowTop)));
            }
        }

        public WindowState WindowState
        {
            get => Settings.Default.WindowState;
            set
            {
                Settings.Default.WindowState = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(WindowState)));
            }
        }

        /// <summary>
        /// These expression-bodied properties have no setter and no event, so through this class
        /// they can only be read.
        /// </summary>
        public string DefaultSubDirectory => Settings.Default.DefaultSubDirectory;

        public string ApplicationName => Settings.Default.ApplicationName;

        public string ProjectFileExtension => Settings.Default.ProjectFileExtension;

        public string RecentProjectsListPath
        {
            get => Settings.Default.RecentProjectsListPath;
            set
            {
                Settings.Default.RecentProjectsListPath = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentProjectsListPath)));
            }
        }

        public string RecentArchivesListPath
        {
            get => Settings.Default.RecentArchivesListPath;
            set
            {
                Settings.Default.RecentArchivesListPath = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentArchivesListPath)));
            }
        }

        #region Proxy Settings
        public uint Proxy
        {
            get => Settings.Default.Proxy;
            set
            {
                Settings.Default.Proxy = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(Proxy)));
            }
        }

        public string UserDefinedProxyUri
        {
            get => Settings.Default.UserDefinedProxyUri;
            set
            {
                Settings.Default.UserDefinedProxyUri = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(UserDefinedProxyUri)));
            }
        }

        public string UserDefinedProxyDomain
        {
            get => Settings.Default.UserDefinedProxyDomain;
            set
            {
                Settings.Default.UserDefinedProxyDomain = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(UserDefinedProxyDomain)));
            }
        }
        #endregion

        /// <summary>
        /// The getter returns the cached culture's two-letter code, so reading it also triggers the
        /// lazy load of Language.
        /// </summary>
        public string LanguageName
        {
            get => Language.TwoLetterISOLanguageName;
            set
            {
                // A name the CultureInfo constructor rejects makes CreateCultureInfo fall back to
                // English, so the cache and the stored value become "en" rather than the text
                // passed in.
                Language = CreateCultureInfo(value);
                // Only the two-letter form is stored, so assigning "de-DE" stores "de", and
                // reading LanguageName back returns "de".
                Settings.Default.Language = Language.TwoLetterISOLanguageName;
                // The event carries the name Language, not LanguageName, so subscribers that
                // filter on the name must check for Language.
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(Language)));
            }
        }

        public string AppVersion
        {
            get => Settings.Default.AppVersion;
            set
            {
                Settings.Default.AppVersion = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(AppVersion)));
            }
        }

        public bool EnableErrorReport => Settings.Default.EnableErrorReport;

        public string DatastoreMigrationsFolder => Settings.Default.DatastoreMigrationsFolder;

        public long LastStartupDuration
        {
            get => Settings.Default.LastStartupDuration;
            set
            {
                Settings.Default.LastStartupDuration = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(LastStartupDuration)));
            }
        }

        public bool MessageManagerVisibile
        {
             get => Settings.Default.MessageManagerVisibile;
            set
            {
                Settings.Default.MessageManagerVisibile = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(MessageManagerVisibile)));
            }  
        }

        /// <summary>
        /// Not persisted. Besides raising its own event, this flag gates
        /// KeepUIResponsiveOnComponentInit and SupportFieldbusScan.
        /// </summary>
        public bool DebugEnable
        {
            get => _debugEnable;
            set
            {
                _debugEnable = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(DebugEnable)));
            }
        }

        /// <summary>
        /// Set independently of DebugEnable; this class never derives one from the other.
        /// </summary>
        public bool DebugEffective
        {
            get => _debugEffective;
            set
            {
                _debugEffective = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(DebugEffective)));
            }
        }

        public bool AutoSearchForUpdatesEnable 
        {
            get => Settings.Default.AutoSearchForUpdatesEnable;
            set 
            {
                Settings.Default.AutoSearchForUpdatesEnable = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(AutoSearchForUpdatesEnable)));
            }
        }

        public bool NotificationPopupEnable
        {
            get => Settings.Default.NotificationPopupEnable;
            set
            {
                Settings.Default.NotificationPopupEnable = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(NotificationPopupEnable)));
            }
        }

        public bool SameIpAddressNotificationEnable
        {
            get => Settings.Default.SameIpAddressNotificationEnable;
            set
            {
                Settings.Default.SameIpAddressNotificationEnable = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(SameIpAddressNotificationEnable)));
            }
        }

        /// <summary>
        /// Stored as plain strings; this class neither parses nor checks their content, and the
        /// same holds for the other string settings here.
        /// </summary>
        public string FirmwareNotifications
        {
            get => Settings.Default.FirmwareNotifications;
            set
            {
                Settings.Default.FirmwareNotifications = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(FirmwareNotifications)));
            }
        }

        public string AppNotifications
        {
            get => Settings.Default.AppNotifications;
            set
            {
                Settings.Default.AppNotifications = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(AppNotifications)));
            }
        }

        /// <summary>
        /// Plain integers with no minimum or maximum enforced here, like the other width settings
        /// further down.
        /// </summary>
        public int RecentProjectsWidth
        {
            get => Settings.Default.RecentProjectsWidth;
            set 
            {
                Settings.Default.RecentProjectsWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentProjectsWidth)));
            }
        }

        public int RecentProjectsBackstageWidth
        {
            get => Settings.Default.RecentProjectsBackstageWidth;
            set 
            {
                Settings.Default.RecentProjectsBackstageWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentProjectsBackstageWidth)));
            }
        }

        public string ProjectAutostartUrl
        {
            get => Settings.Default.ProjectAutostartUrl;
            set
            {
                Settings.Default.ProjectAutostartUrl = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ProjectAutostartUrl)));
            }
        }
        
        /// <summary>
        /// Read-only, unlike the two Codesys flags that follow, which can be set and raise events.
        /// </summary>
        public bool CodesysInstallationSelectorEnabled => Settings.Default.CodesysInstallationSelectorEnabled;

        public bool CodesysShadowCopyDisabled
        {
            get => Settings.Default.CodesysShadowCopyDisabled;
            set
            {
                Settings.Default.CodesysShadowCopyDisabled = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(CodesysShadowCopyDisabled)));
            }
        }

        public bool CodesysDisabled
        {
            get => Settings.Default.CodesysDisabled;
            set
            {
                Settings.Default.CodesysDisabled = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(CodesysDisabled)));
            }
        }

        public string DeactivatedDialogs
        {
            get => Settings.Default.DeactivatedDialogs;
            set
            {
                Settings.Default.DeactivatedDialogs = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(DeactivatedDialogs)));
            }
        }

        public bool OnlyActiveProducts
        {
            get => Settings.Default.OnlyActiveProducts;
            set
            {
                Settings.Default.OnlyActiveProducts = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(OnlyActiveProducts)));
            }
        }

        public bool ShowHiddenCatalogItems
        {
            get => Settings.Default.ShowHiddenCatalogItems;
            set
            {
                Settings.Default.ShowHiddenCatalogItems = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ShowHiddenCatalogItems)));
            }
        }

        public bool OnlySecurePackages
        {
            get => Settings.Default.OnlySecurePackages;
            set
            {
                Settings.Default.OnlySecurePackages = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(OnlySecurePackages)));
            }
        }

        public bool LingerPackages
        {
            get => Settings.Default.LingerPackages;
            set
            {
                Settings.Default.LingerPackages = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(LingerPackages)));
            }
        }

        public bool EmbeddedApddsDisabled
        {
            get => Settings.Default.EmbeddedApddsDisabled;
            set
            {
                Settings.Default.EmbeddedApddsDisabled = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(EmbeddedApddsDisabled)));
            }
        }

        public string ScanMockup
        {
            get => Settings.Default.ScanMockup;
            set
            {
                Settings.Default.ScanMockup = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ScanMockup)));
            }
        }

        public bool HideIncompatibleFirmware
        { 
            get => Settings.Default.HideIncompatibleFirmware;
            set
            {
                Settings.Default.HideIncompatibleFirmware = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(HideIncompatibleFirmware)));
            }
        }

        public bool UsageAnalysis
        {
            get => Settings.Default.UsageAnalysis;
            set
            {
                Settings.Default.UsageAnalysis = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(UsageAnalysis)));
            }
        }

        public bool ShowUsageAnalysisDialog
        {
            get => Settings.Default.ShowUsageAnalysisDialog;
            set
            {
                Settings.Default.ShowUsageAnalysisDialog = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(ShowUsageAnalysisDialog)));
            }
        }

        public bool LastTelemetryActivationStatus
        {
            get => Settings.Default.LastTelemetryActivationStatus;
            set
            {
                Settings.Default.LastTelemetryActivationStatus = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(LastTelemetryActivationStatus)));
            }
        }

        #region Hidden Settings

        /// <summary>
        /// The settings in this region follow the same write-then-notify pattern as the rest,
        /// except the two gated by DebugEnable.
        /// </summary>
        public string FirmwareExportDirectory
        {
            get => Settings.Default.FirmwareExportDirectory;
            set
            {
                Settings.Default.FirmwareExportDirectory = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(FirmwareExportDirectory)));
            }
        }

        public bool KeepUIResponsiveOnComponentInit
        {
            // While DebugEnable is false this reports false whatever is stored, and the stored
            // value shows again once DebugEnable is set to true. Because DebugEnable starts false
            // on every run, this reads false after each start until the flag is set.
            get => DebugEnable ? Settings.Default.KeepUIResponsiveOnComponentInit : false;
            set 
            {
                // Assignments made while debugging is off are dropped silently with no event, so
                // the stored value stays as it was.
                if (!DebugEnable)
                {
                    return;
                }
                Settings.Default.KeepUIResponsiveOnComponentInit = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(KeepUIResponsiveOnComponentInit)));
            }
        }

        public bool SupportFieldbusScan
        {
            // Gated the same way as KeepUIResponsiveOnComponentInit: false while DebugEnable is
            // false.
            get => DebugEnable ? Settings.Default.SupportFieldbusScan : false;
            set 
            {
                // As above, a write while DebugEnable is false changes nothing and raises no
                // event.
                if (!DebugEnable)
                {
                    return;
                }
                Settings.Default.SupportFieldbusScan = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(SupportFieldbusScan)));
            }
        }

        /// <summary>
        /// This one is not gated by DebugEnable, although it sits with the gated hidden settings.
        /// </summary>
        public bool PositioningDrivesImportEnable 
        {
            get => Settings.Default.PositioningDrivesImportEnable;
            set 
            {
                Settings.Default.PositioningDrivesImportEnable = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(PositioningDrivesImportEnable)));
            }
        }

        public string AppExportDirectory
        {
            get => Settings.Default.AppExportDirectory;
            set
            {
                Settings.Default.AppExportDirectory = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(AppExportDirectory)));
            }
        }

        public int RecentRepositoriesPluginsWidth
        {
            get => Settings.Default.RecentRepositoriesPluginsWidth;
            set 
            {
                Settings.Default.RecentRepositoriesPluginsWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentRepositoriesPluginsWidth)));
            }
        }

        public int RecentRepositoriesExtensionsWidth
        {
            get => Settings.Default.RecentRepositoriesExtensionsWidth;
            set 
            {
                Settings.Default.RecentRepositoriesExtensionsWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentRepositoriesExtensionsWidth)));
            }
        }

        public int RecentRepositoriesFirmwaresWidth
        {
            get => Settings.Default.RecentRepositoriesFirmwaresWidth;
            set 
            {
                Settings.Default.RecentRepositoriesFirmwaresWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentRepositoriesFirmwaresWidth)));
            }
        }

        public int RecentRepositoriesIoddsWidth
        {
            get => Settings.Default.RecentRepositoriesIoddsWidth;
            set 
            {
                Settings.Default.RecentRepositoriesIoddsWidth = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(RecentRepositoriesIoddsWidth)));
            }
        }

        public bool HideIncompatibleApps
        {
            get => Settings.Default.HideIncompatibleApps;
            set
            {
                Settings.Default.HideIncompatibleApps = value;
                _onSettingChanged?.Invoke(new SettingChangedEventArgs(nameof(HideIncompatibleApps)));
            }
        }
        #endregion

        /// <summary>
        /// Writes every pending value in Settings.Default in one go. All setters except
        /// ProjectDefaultPath rely on a caller invoking this, or their changes are not kept.
        /// </summary>
        public void Save() => Settings.Default.Save();

        /// <summary>
        /// Runs the store's Upgrade and raises no change events, so subscribers are not told about
        /// values it replaces. A Language culture that was already cached is not rebuilt either.
        /// </summary>
        public void Upgrade() => Settings.Default.Upgrade();

        /// <summary>
        /// The constructor's exceptions are caught whatever their type, so a null or unrecognized
        /// name never escapes to the caller.
        /// </summary>
        private static CultureInfo CreateCultureInfo(string twoLetterIsoLanguageName)
        {
            try
            {
                return new CultureInfo(twoLetterIsoLanguageName);
            }
            catch
            {
                // The fallback name is fixed, so English is used whenever the stored or requested
                // name cannot be turned into a culture.
                return new CultureInfo("en");
            }
        }
    }
}
