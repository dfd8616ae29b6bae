/*
 * Backs the options page of the backstage. Each bindable option reads its value from the settings
 * manager and writes changes back to it; several options also push the value into a running
 * manager or ask the user whether to restart now. The constructor wires the commands and
 * subscribes to the settings manager, notification service, global debug timer, dialog service and
 * mock scan configurator, then queues InitAsync on the UI dispatcher to fill the culture and proxy
 * lists and the current selections. Debug tools share the class: marking keyboard focus with
 * adorners, sending test notifications now or on a timer, loading and saving mock scan files, and
 * showing or exporting the current installation configuration as JSON.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using CredentialManagement;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using static Zallevia.ToolSuite.Core.BootstrapperBase;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
using Zallevia.ToolSuite.FocusManager;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.ViewModels.BackstageViewModels.Support;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Views;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Options
{
    /// <summary>
    /// Most option getters read the settings manager directly, so the page shows the stored value
    /// at each read. Private fields are kept only for selections, proxy input, debug snapshots and
    /// notification bookkeeping.
    /// </summary>
    public class OptionsViewModel : BackstageItemViewModel
    {
        private static readonly Log Log = new Log("OptionsViewModel");

        /// <summary>
        /// Captured from the thread that constructs the view model. InitAsync, the focus adorners
        /// and list updates made from timer threads all go through this dispatcher, so construction
        /// is expected on the UI thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        /// <summary>
        /// Filled by InitAsync without going through SelectedCulture, because the setter saves the
        /// language and shows a restart prompt.
        /// </summary>
        private CultureInfo _selectedCulture;

        /// <summary>
        /// The list is fixed and has one item per mode. Lookups by mode use FirstOrDefault, so a
        /// stored mode that is not in the list yields null.
        /// </summary>
        public List<StartupModeItem> StartupModeList { get; } = new List<StartupModeItem>
        {
            new StartupModeItem(StartupMode.Undefined),
            new StartupModeItem(StartupMode.LastProject),
            new StartupModeItem(StartupMode.NewProject),
            new StartupModeItem(StartupMode.Scan)
        };

        private readonly SystemInstances _systemInstances;

        private readonly Zallevia.ToolSuite.Core.Managers.Settings.ISettingsManager _settingsManager;

        /// <summary>
        /// Snapshot of the DebugEnable setting taken in InitAsync. It is not refreshed later, so
        /// toggling the setting elsewhere does not change DebugEnable or DebugIneffective on this
        /// page.
        /// </summary>
        private bool _debugEnable;

        /// <summary>
        /// Snapshot of the inverted DebugEffective setting, taken in InitAsync. It is only read
        /// through DebugIneffective, which also requires _debugEnable.
        /// </summary>
        private bool _debugIneffective;

        private bool _defaultMessageManagerVisibile;

        private readonly Zallevia.ToolSuite.Core.Managers.Updating.IUpdateManager _updateManager;

        private StartupModeItem _selectedStartupModeItem;

        /// <summary>
        /// Null until InitAsync runs. ApplyProxyChanges and the SelectedProxy setter both read its
        /// Mode.
        /// </summary>
        private SuiteProxyItem _selectedProxy;

        private bool _isUserDefinedProxyVisible;

        private string _proxyConnectionString;

        private string _proxyUsername;

        private INotification _selectedNotification;

        /// <summary>
        /// Remaining count of a delayed notification run. It is shared between
        /// SendDelayedNotificationsAction and Timer_Elapsed. While it is above zero, a new run is
        /// refused.
        /// </summary>
        private int _numberOfDelayedNotifications;

        private bool _isRestoreDialogsEnabled;

        
        /// <summary>
        /// Display text for the usage analysis choice, one of the two participation resource
        /// strings.
        /// </summary>
        private string _usageAnalysisSelection;

        /// <summary>
        /// Subscribes to the settings manager before anything else, so setting changes made while
        /// the page loads are seen. The dialog service is cast to ZalleviaDialogService twice; any
        /// other implementation throws InvalidCastException here. The mock scan configurator
        /// receives the stored ScanMockup before its PropertyChanged handler is attached, so that
        /// first copy does not echo back into the settings. Lists and selections stay unset until
        /// the queued InitAsync runs.
        /// </summary>
        internal OptionsViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
        {
            Log.Debug("OptionsViewModel(SystemInstances, MainWindowViewModel) - Entered constructor.");
            _systemInstances = systemInstances;
            _settingsManager = _systemInstances.SettingsManager;
            _settingsManager.OnSettingChanged += OnSettingChanged;
            Notifications = new ObservableCollection<INotification>();
            ChangeLanguageCommand = new RelayCommand(ExecuteChangeLanguageCommand);
            _updateManager = _systemInstances.UpdateManager;

            ProjectFolderBrowseCommand = new RelayCommand(BrowseNewProjectFolder);
            RestoreDeactivatedDialogsCommand = new RelayCommand(RestoreDeactivatedDialogs);
            InstallFromFileCommand = new RelayCommand(InstallFromFile);
            ApplyProxyChangeCommand = new RelayCommand(ApplyProxyChanges);

            // The returned task is passed to ApplyExceptionHandler instead of being awaited, so
            // the command returns at the first await inside DisplayStateAsync.
            DisplayStateCommand = new RelayCommand((obj) => DisplayStateAsync().ApplyExceptionHandler());
            ExportStateCommand = new RelayCommand((obj) => ExportStateAsync().ApplyExceptionHandler());

            ChangeUsageAnalysisCommand = new RelayCommand(ChangeUsageAnalysis);
            SendNotificationCommand = new RelayCommand(SendNotificationAction);
            SendNotificationTwoActionCommand = new RelayCommand(SendNotificationTwoAction);
            SendNotificationThreeActionCommand = new RelayCommand(SendNotificationThreeAction);
            SendNotificationFourActionCommand = new RelayCommand(SendNotificationFourAction);
            DeleteAllSuiteNotificationsCommand = new RelayCommand(DeleteAllSuiteNotificationsAction);
            DeleteSelectedSuiteNotificationCommand = new RelayCommand(DeleteSelectedSuiteNotificationAction);
            SendDelayedNotificationsCommand = new RelayCommand(SendDelayedNotificationsAction);
            // Keeps Notifications in step when the service deletes a notification on its own.
            _systemInstances.NotificationService.NotificationDeleted += OnServiceNotificationDeleted;

            StartGlobalDebugTimerCommand = new RelayCommand(StartGlobalDebugTimer);
            StopGlobalDebugTimerCommand = new RelayCommand(StopGlobalDebugTimer);
            // Any property change of the timer manager re-raises both timer properties of this
            // page.
            _systemInstances.GlobalDebugTimerManager.PropertyChanged += GlobalDebugTimerManagerOnPropertyChanged;

            // Enabled only when at least one dialog is deactivated.
            // DialogServiceOnDeactivatedDialogsChanged recomputes it the same way afterwards.
            IsRestoreDialogsEnabled = ((Zallevia.CustomWindow.ZalleviaDialogService)_systemInstances.DialogService).DeactivatedDialogs.Keys.Count() != 0;
            ((Zallevia.CustomWindow.ZalleviaDialogService)_systemInstances.DialogService).DeactivatedDialogsChanged += DialogServiceOnDeactivatedDialogsChanged;

            OpenMockFileCommand = new AsyncRelayCommand(ExecuteOpenMockFileCommand);
            SaveMockFileCommand = new AsyncRelayCommand(ExecuteSaveMockFileCommand);

            MockScanConfiguratorViewModel = new MockScanConfiguratorViewModel();

            // Assigned before the PropertyChanged subscription below, so this initial copy does
            // not call MockScanConfiguratorViewModel_PropertyChanged.
            MockScanConfiguratorViewModel.ScanMockup = ScanMockup;
            MockScanConfiguratorViewModel.PropertyChanged +=
                MockScanConfiguratorViewModel_PropertyChanged;

            BackstageViewModel = backstageViewModel;
            Caption = Resources.Suite_General;

            // Background priority lets pending UI work run first. Until InitAsync completes,
            // CultureList and ProxyList are null and _selectedProxy is unset.
            _uiContext.Dispatcher.InvokeAsync(InitAsync, DispatcherPriority.Background);
            Log.Debug("OptionsViewModel(SystemInstances, MainWindowViewModel) - Leaving constructor.");

        }

        /// <summary>
        /// The task is not awaited, so the command returns at the dialog's first await and the
        /// settings are written when the dialog closes.
        /// </summary>
        private void ChangeUsageAnalysis(object obj)
        {
            ShowUsageAnalysisDialogAsync();
        }

        /// <summary>
        /// Pre-fills the dialog with the stored participation flag and waits for the dialog to
        /// close. It then shows the chosen text, stores the choice, clears ShowUsageAnalysisDialog
        /// and saves. It works on the static BootstrapperBase.SettingsManager rather than the
        /// instance field.
        /// </summary>
        public async Task ShowUsageAnalysisDialogAsync()
        {
            UsageAnalysisDialogViewModel usageAnalysisDialogViewModel = new UsageAnalysisDialogViewModel()
            {
                IsParticipationAccepted = BootstrapperBase.SettingsManager.UsageAnalysis,
                Caption = Resources.Suite_OptionsUsageAnalysis,
                Icon = DialogIcon.Information,
                IsCloseButtonVisible = false,
                Content = new Views.SuiteWorkspace.UsageAnalysisDialogView(),
            };
            await _systemInstances.DialogService.ShowCustomDialogAsync(usageAnalysisDialogViewModel);

            // The result of ShowCustomDialogAsync is not checked, so whatever
            // IsParticipationAccepted holds when the dialog closes is taken as the user's choice.
            UsageAnalysisSelection = usageAnalysisDialogViewModel.IsParticipationAccepted ? Resources.Suite_OptionsUsageAnalysisParticipating : Resources.Suite_OptionsUsageAnalysisNotParticipating;
            BootstrapperBase.SettingsManager.UsageAnalysis = usageAnalysisDialogViewModel.IsParticipationAccepted;
            BootstrapperBase.SettingsManager.ShowUsageAnalysisDialog = false;
            // One Save persists both the participation flag and the cleared dialog flag.
            BootstrapperBase.SettingsManager.Save();
        }

        

        /// <summary>
        /// Lets the user pick a target path, gathers the configuration, and writes it as compact
        /// JSON. CheckFileExists is false so a new file name can be typed, and File.Create
        /// truncates an existing file. Encoding.UTF8.GetBytes emits no byte order mark.
        /// </summary>
        private async Task ExportStateAsync()
        {
            FileDialogViewModel dialog = new FileDialogViewModel()
            {
                Title = Resources.Suite_SelectConfigurationFilePathTitle,
                Filter = "WelmeTor Configurations (*.fsc)|*.fsc",
                DefaultExt = "fsc",
                AddExtension = true,
                CheckFileExists = false
            };
            var dialogResult = await _systemInstances.DialogService.ShowOpenFileDialogAsync(dialog);
            // Both Ok and Yes count as confirmation; any other result leaves without gathering
            // data.
            if (dialogResult == DialogResult.Ok || dialogResult == DialogResult.Yes)
            {
                var configurations = await GetConfigurations();
                using (var file = System.IO.File.Create(dialog.FileName))
                {
                    // Each configuration becomes an object holding Type as its ToString text and
                    // Items as key and value pairs. A configuration with one pair A=B is written
                    // as [{"Type":"...","Items":[{"Key":"A","Value":"B"}]}].
                    var content = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(configurations.Select(c => new{Type = c.Type.ToString(), Items = c.Configurations.Select(i => new{i.Key, i.Value}).ToArray()})));
                    await file.WriteAsync(content, 0, content.Length);
                    file.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same projection as ExportStateAsync but indented, and shows it in an
        /// information message box instead of writing a file.
        /// </summary>
        private async Task DisplayStateAsync()
        {
            var configurations = await GetConfigurations();
            await _systemInstances.DialogService.ShowMessageDialogAsync(JsonConvert.SerializeObject(configurations.Select(c => new{Type = c.Type.ToString(), Items = c.Configurations.Select(i => new{i.Key, i.Value}).ToArray()}), Formatting.Indented), "Info", DialogIcon.Information, DialogButtons.Ok);
        }

        /// <summary>
        /// Shows a progress dialog without a progress bar while the update manager collects the
        /// current configuration. The finally block completes the progress dialog even when
        /// collection throws; the exception still reaches the caller.
        /// </summary>
        private async Task<List<Cloud.Interfaces.Configuration>> GetConfigurations()
        {
            var progress = new ProgressDialogViewModel
            {
                Message = "Gathering hardware data...",
                Caption = Resources.Suite_InstallationState,
                IsProgressVisible = false
            };
            await _systemInstances.DialogService.ShowProgressDialogAsync(progress);
            try
            {
                var configurations = await _systemInstances.UpdateManager.GetCurrentConfigurationAsync();
                return configurations;
            }
            finally
            {
                progress.FireCompleted();
            }
        }

        /// <summary>
        /// Blocks on the dialog through ResultEx, and only Ok is accepted. Assigning
        /// DefaultProjectPath runs its validation and restart prompt.
        /// </summary>
        private void BrowseNewProjectFolder(object obj)
        {
            FolderBrowserDialogViewModel model = new FolderBrowserDialogViewModel { InitialDirectory = DefaultProjectPath };
            if (_systemInstances.DialogService.ShowFolderBrowserDialogAsync(model).ResultEx() == DialogResult.Ok)
            {
                DefaultProjectPath = model.SelectedPath;
            }
        }

        /// <summary>
        /// Clears DontShowAtStartup on the options of the CodesysManager and stores it before
        /// restoring the dialogs in the dialog service. IsRestoreDialogsEnabled is updated only
        /// through the DeactivatedDialogsChanged event, not here.
        /// </summary>
        private void RestoreDeactivatedDialogs(object obj)
        {
            _systemInstances.CodesysManager.Options.DontShowAtStartup = false;
            _systemInstances.CodesysManager.Options.StoreOptions();
            ((Zallevia.CustomWindow.ZalleviaDialogService)_systemInstances.DialogService).RestoreDeactivatedDialogs();
        }

        /// <summary>
        /// Runs synchronously, blocking on each dialog. In order, it refuses to start while
        /// CheckMultiInstances reports false, lets the user pick a container file, checks free
        /// space against the file size, installs the file and then starts the update.
        /// </summary>
        private void InstallFromFile(object obj)
        {
            Log.Debug("InstallFromFile(object): void - Entered method.");

            // On false, the error message box is awaited with WaitEx and nothing is installed.
            if (!_updateManager.CheckMultiInstances())
            {
                _systemInstances.DialogService.ShowMessageDialogAsync(CoreResources.SuiteCore_MoreThanOneSuiteInstancesRunning, CoreResources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).WaitEx();
                return;
            }

            FileDialogViewModel model = new FileDialogViewModel
            {
                Title = Resources.Suite_SelectContainerFileToInstallSuiteUpdate
            };

            DialogResult dialogResult = _systemInstances.DialogService.ShowOpenFileDialogAsync(model).ResultEx();
            if (dialogResult == DialogResult.Ok || dialogResult == DialogResult.Yes)
            {
                // The size passed is the file length in bytes. A non-blank return is an error
                // text, which is shown formatted into the disk space message before aborting.
                var errorMessage = _systemInstances.UpdateManager.CheckSpaceRequirements(new System.IO.FileInfo(model.FileName).Length);
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(CoreResources.SuiteCore_DiskSpaceRequirements, errorMessage), CoreResources.SuiteCore_InstallationProblem, DialogIcon.Error, DialogButtons.Ok).ResultEx();
                    return;
                }

                _updateManager.InstallFromFile(model.FileName, false);
                _updateManager.InitiateAvailableUpdate(true);
            }

            Log.Debug("InstallFromFile(object): void - Leaving method.");
        }

        /// <summary>
        /// For the user-defined mode, validates the address, splits the user name, stores the
        /// credentials in the Windows credential store under the target AutomationSuiteProxy, and
        /// saves the address and domain in the settings. For every mode, it then stores the proxy
        /// mode and offers a restart.
        /// </summary>
        private void ApplyProxyChanges(object o1)
        {
            if (_selectedProxy.Mode == ProxyMode.UserDefined)
            {
                // RelativeOrAbsolute accepts relative strings as well as absolute URIs, and a null
                // string fails. On failure, the message is shown without awaiting and nothing is
                // stored.
                if (!Uri.IsWellFormedUriString(_proxyConnectionString, UriKind.RelativeOrAbsolute))
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_GivenAddressIsInvalid, Resources.Suite_GivenAddressIsInvalidCaption, DialogIcon.Information, DialogButtons.Ok);
                    return;
                }

                string domain = null;
                string user;
                var domainUser = _proxyUsername?.Split('\\');
                if (domainUser != null && domainUser.Length == 2)
                {
                    domain = domainUser[0];
                    user = domainUser[1];
                }
                else
                {
                    user = _proxyUsername;
                }

                var cm = new Credential()
                {
                    Target = "AutomationSuiteProxy"
                };
                // An existing entry is loaded and only its user name and password are replaced;
                // its other stored fields keep their values.
                if (cm.Exists())
                {
                    if (cm.Load())
                    {
                        cm.Username = user;
                        cm.SecurePassword = Password;
                    }
                }
                else
                {
                    // A new entry is created as a generic credential with enterprise persistence.
                    cm = new Credential()
                    {
                        Target = "AutomationSuiteProxy",
                        PersistanceType = PersistanceType.Enterprise,
                        Username = user,
                        SecurePassword = Password,
                        Description = "Credentials for WelmeTor Proxy",
                        Type = CredentialType.Generic
                    };
                }

                // Only the address and domain go into the settings; the user name and password
                // live only in the credential store.
                _settingsManager.UserDefinedProxyUri = ProxyConnectionString;
                _settingsManager.UserDefinedProxyDomain = domain;

                cm.Save();
            }

            // The enum is stored as its numeric value, following its declaration order: Auto is 0,
            // None 1, System 2, UserDefined 3.
            _settingsManager.Proxy = (uint)_selectedProxy.Mode;

            // Button ids decide the outcome. Ok returns 1, and the restart button returns 2, which
            // requests a restart-only run of the update manager.
            var result = _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange,
                Resources.Suite_ProxyChanged,
                DialogIcon.Information,
                new DialogButton("Ok", 1, true),
                new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
            if (result == 2)
            {
                _updateManager.RestartOnlyRequested = true;
                _updateManager.InitiateAvailableUpdate(true);
            }
        }

        /// <summary>
        /// Setting names are matched with nameof against the settings manager's properties, so a
        /// renamed property keeps this switch in step. The handler runs for every change, including
        /// ones made by this page's own setters. A fieldbus or positioning drive change made here
        /// therefore still produces the restart prompt.
        /// </summary>
        private void OnSettingChanged(Zallevia.ToolSuite.Core.Managers.Settings.SettingChangedEventArgs eventArgs)
        {
            switch (eventArgs.SettingName)
            {
                case nameof(_settingsManager.StartupMode):
                    // When the change came from SelectedStartupModeItem, the same mode is assigned
                    // again and the setter's mode comparison turns it into a no-op instead of a
                    // second save.
                    SelectedStartupModeItem = StartupModeList.FirstOrDefault(sm => sm.Mode == _settingsManager.StartupMode);
                    break;

                case nameof(_settingsManager.SupportFieldbusScan):
                    AskUserToConfirmRestartForFieldbusSettingsChange();
                    break;

                case nameof(_settingsManager.PositioningDrivesImportEnable):
                    AskUserToConfirmRestartForPositioningDriveChange();
                    break;
            }
        }

        /// <summary>
        /// Fills the culture and proxy lists and restores the current selections. Selections are
        /// written to backing fields where possible, because going through the setters would save
        /// settings and show restart prompts. The Set helpers at the end push the debug options to
        /// the managers and raise change notifications.
        /// </summary>
        public async Task InitAsync()
        {
            CultureList = new ObservableCollection<CultureInfo>();
            // GetAvailableCulturesAsync runs on the thread pool, and the await resumes here on the
            // dispatcher that started InitAsync.
            foreach (var c in await GetAvailableCulturesAsync())
            {
                CultureList.Add(c);
                // The match is on the two-letter language name, but the stored culture itself is
                // selected, not the list item. A stored de-AT is selected when the list holds de
                // or de-DE.
                if (c.TwoLetterISOLanguageName.Equals(_settingsManager.Language.TwoLetterISOLanguageName))
                {
                    _selectedCulture = _settingsManager.Language;
                }
            }

            // A stored language with no matching resources is still shown as selected.
            if (_selectedCulture == null)
            {
                _selectedCulture = _settingsManager.Language;
            }

            ProxyList = new ObservableCollection<SuiteProxyItem>
            {
                new SuiteProxyItem(ProxyMode.Auto),
                new SuiteProxyItem(ProxyMode.None),
                new SuiteProxyItem(ProxyMode.System)
            };

            // The user-defined proxy is offered only when debug is enabled.
            if (_settingsManager.DebugEnable)
            {
                ProxyList.Add(new SuiteProxyItem(ProxyMode.UserDefined));
            }

            // Compares the stored number with each item's mode value. A stored 3 without debug
            // enabled finds no item, because UserDefined was not added.
            _selectedProxy = ProxyList.FirstOrDefault(info => _settingsManager.Proxy.Equals((uint)info.Mode));
            if (_selectedProxy != null && _selectedProxy.Mode == ProxyMode.UserDefined)
            {
                ProxyConnectionString = _settingsManager.UserDefinedProxyUri;
                IsUserDefinedProxyVisible = true;
            }

            // When no item matches, Auto is assigned through the SelectedProxy setter. That stores
            // 0 in the proxy setting and shows the restart prompt, because Auto is not
            // user-defined.
            if (_selectedProxy == null)
            {
                ProxyConnectionString = string.Empty;
                IsUserDefinedProxyVisible = false;
                SelectedProxy = ProxyList.First(p => p.Mode.Equals(ProxyMode.Auto));

            }
            // Written to the field directly, so no save happens. It stays null when the stored
            // mode is not in StartupModeList.
            _selectedStartupModeItem = StartupModeList.FirstOrDefault(sm => sm.Mode == _settingsManager.StartupMode);

            UsageAnalysisSelection = _settingsManager.UsageAnalysis ? Resources.Suite_OptionsUsageAnalysisParticipating : Resources.Suite_OptionsUsageAnalysisNotParticipating;
            // Goes through the setter, which writes back only when the stored value differs from
            // the field's initial false.
            DefaultMessageManagerVisibile = _settingsManager.MessageManagerVisibile;
            _debugEnable = _settingsManager.DebugEnable;
            _debugIneffective = !_settingsManager.DebugEffective;
            SetOnlyActiveProducts(_settingsManager.OnlyActiveProducts);
            SetShowHiddenCatalogItems(_settingsManager.ShowHiddenCatalogItems);
            SetOnlySecurePackages(_settingsManager.OnlySecurePackages);
            SetLingerPackages(_settingsManager.LingerPackages);
            SetScanMockup(_settingsManager.ScanMockup);
        }

        /// <summary>
        /// Returns every culture, apart from the invariant one, for which the resource manager
        /// finds a resource set of its own; tryParents is false, so a culture is not listed because
        /// of a parent's resources. The invariant culture is skipped because its set is the neutral
        /// resources of the main assembly. A CultureNotFoundException skips only that culture.
        /// </summary>
        public static async Task<IEnumerable<CultureInfo>> GetAvailableCulturesAsync()
        {
            // Everything below runs on a thread pool thread, so the culture scan does not block
            // the UI.
            await TaskContext.ToThreadPool();

            var cultureInfoList = new List<CultureInfo>();
            var resources = new System.Resources.ResourceManager(typeof(Zallevia.ToolSuite.Properties.Resources));
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                try
                {
                    if (culture.Equals(CultureInfo.InvariantCulture))
                    {
                        continue;
                    }

                    var availableCulture = resources.GetResourceSet(culture, true, false);
                    if (availableCulture != null)
                    {
                        cultureInfoList.Add(culture);
                    }
                }
                catch (CultureNotFoundException)
                {

                }
            }

            return cultureInfoList;
        }

        public ICommand ProjectFolderBrowseCommand { get; }

        public ICommand RestoreDeactivatedDialogsCommand { get; }

        public ICommand StartGlobalDebugTimerCommand { get; }

        public ICommand StopGlobalDebugTimerCommand { get; }

        /// <summary>
        /// Shows the timer manager's last run time as text, or not yet run when none is set.
        /// </summary>
        public string GlobalDebugTimeValue => _systemInstances.GlobalDebugTimerManager.LastRunTime?.ToString() ?? "not yet run";

        /// <summary>
        /// A null running state counts as not running.
        /// </summary>
        public bool IsGloablDebugTimerRunning => _systemInstances.GlobalDebugTimerManager.IsRunning ?? false; 

        /// <summary>
        /// Called from OnSettingChanged after SupportFieldbusScan changes. It blocks on the prompt,
        /// and button id 2 requests a restart.
        /// </summary>
        private void AskUserToConfirmRestartForFieldbusSettingsChange()
        {
            var result = _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteFieldbusChange,
                Resources.Suite_FieldbusChanges,
                DialogIcon.Information,
                new DialogButton("Ok", 1, true),
                new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
            if (result == 2)
            {
                _updateManager.RestartOnlyRequested = true;
                _updateManager.InitiateAvailableUpdate(true);
            }
        }

        /// <summary>
        /// Called from OnSettingChanged after PositioningDrivesImportEnable changes. Same flow as
        /// the fieldbus prompt, with its own texts.
        /// </summary>
        private void AskUserToConfirmRestartForPositioningDriveChange()
        {
            var result = _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompletePositioningDriveImportChange,
                Resources.Suite_PositionindReiveImportChanges,
                DialogIcon.Information,
                new DialogButton("Ok", 1, true),
                new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
            if (result == 2)
            {
                _updateManager.RestartOnlyRequested = true;
                _updateManager.InitiateAvailableUpdate(true);
            }
        }

        /// <summary>
        /// Stopping can change both the last run time and the running state, so both are raised.
        /// </summary>
        private void StopGlobalDebugTimer(object obj)
        {
            _systemInstances.GlobalDebugTimerManager.Stop();
            OnPropertyChanged(nameof(GlobalDebugTimeValue));
            OnPropertyChanged(nameof(IsGloablDebugTimerRunning));
        }

        /// <summary>
        /// Starting changes only the running state; the last run time is refreshed when the timer
        /// manager raises PropertyChanged.
        /// </summary>
        private void StartGlobalDebugTimer(object obj)
        {
            _systemInstances.GlobalDebugTimerManager.Start();
            OnPropertyChanged(nameof(IsGloablDebugTimerRunning));
        }

        private void GlobalDebugTimerManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(GlobalDebugTimeValue));
            OnPropertyChanged(nameof(IsGloablDebugTimerRunning));
        }

        /// <summary>
        /// The last element that received an adorner. The focus handler compares against it, so
        /// refocusing the same element adds no further adorner.
        /// </summary>
        private bool _markKeyboardFocusElement;
        private UIElement _lastSourceFocusedElement;

        /// <summary>
        /// Turning marking on registers the global focus handler once. Turning it off only makes
        /// that handler return early.
        /// </summary>
        public bool MarkKeyboardFocusElement
        {
            get => _markKeyboardFocusElement;
            set
            {
                if (value == _markKeyboardFocusElement)
                {
                    return;
                }

                _markKeyboardFocusElement = value;
                ChangeMarkKeyboardFocusElement(value);
                OnPropertyChanged();
            }
        }

        private bool _registerGlobalKeyboardFocus;
        /// <summary>
        /// WPF class handlers apply to every UIElement in the application and cannot be removed.
        /// The flag makes sure the handler is registered at most once per view model.
        /// </summary>
        private void ChangeMarkKeyboardFocusElement(bool enable)
        {
            if (enable && !_registerGlobalKeyboardFocus)
            {
                EventManager.RegisterClassHandler(typeof(UIElement), UIElement.PreviewGotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(KeyboardFocusChangedEventHandler));
                _registerGlobalKeyboardFocus = true;
            }
        }

        /// <summary>
        /// Runs on the preview of every keyboard focus change in the application. It does nothing
        /// while marking is off. The adorner is added later on the dispatcher, outside the focus
        /// event.
        /// </summary>
        private void KeyboardFocusChangedEventHandler(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!MarkKeyboardFocusElement)
            {
                return;
            }

            if (e.OriginalSource is UIElement uiElement && !ReferenceEquals(uiElement, _lastSourceFocusedElement))
            {
                _lastSourceFocusedElement = uiElement;
                _uiContext.Dispatcher.InvokeAsync(() => AddAdorner(uiElement));
            }

        }

        /// <summary>
        /// Elements without an adorner layer above them, such as those outside an adorner
        /// decorator, are skipped. This method only adds an adorner and keeps no reference to
        /// earlier ones.
        /// </summary>
        private void AddAdorner(UIElement element)
        {
            var adornerLayer = AdornerLayer.GetAdornerLayer(element);
            if (adornerLayer == null)
            {
                return;
            }

            var adorner = new DebugSelectionAdorner(element) { AdornerLayer = adornerLayer };
            adornerLayer.Add(adorner);
        }

        #region Suite

        /// <summary>
        /// Reads and writes the path through the path manager. The setter returns when the value
        /// equals the current one by ordinal, case-sensitive comparison, so a change in case alone
        /// counts as a new path. Otherwise it validates and creates the folder; an invalid path
        /// only shows a warning, without awaiting. A valid path is stored, change is raised, and
        /// the user is offered a restart; the first button is labelled with the Cancel result name.
        /// </summary>
        public string DefaultProjectPath
        {
            get
            {
                return _systemInstances.PathManager.ProjectDefaultPath;
            }

            set
            {
                string errorMessage = null;
                if (_systemInstances.PathManager.ProjectDefaultPath.Equals(value))
                {
                    return;
                }

                bool checkValidPath = _systemInstances.PathManager.CheckAndCreateProjectPathIsValid(value, out errorMessage);
                if (!checkValidPath)
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(errorMessage, Resources.Suite_DefaultProjectPathChanged, DialogIcon.Warning, DialogButtons.Ok);
                    return;
                }

                _systemInstances.PathManager.ProjectDefaultPath = value;
                OnPropertyChanged();

                var result = _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange,
                        Resources.Suite_DefaultProjectPathChanged,
                        DialogIcon.Information,
                        new DialogButton(DialogResult.Cancel.ToString(), 1, true),
                        new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
                if (result == 2)
                {
                    _updateManager.RestartOnlyRequested = true;
                    _updateManager.InitiateAvailableUpdate(true);
                }
            }
        }

        public ObservableCollection<SuiteProxyItem> ProxyList { get; private set; }

        /// <summary>
        /// The setter stores the proxy mode in the settings at once. A restart is offered only for
        /// modes other than user-defined; the user-defined mode needs an address first, and
        /// ApplyProxyChanges offers the restart after storing it.
        /// </summary>
        public SuiteProxyItem SelectedProxy
        {
            get
            {
                return _selectedProxy;
            }

            set
            {
                if (Equals(_selectedProxy, value))
                {
                    return;
                }

                _selectedProxy = value;
                // Shows the address and credential inputs only for the user-defined mode.
                IsUserDefinedProxyVisible = _selectedProxy.Mode == ProxyMode.UserDefined;
                _settingsManager.Proxy = (uint) _selectedProxy.Mode;
                OnPropertyChanged();

                if (!IsUserDefinedProxyVisible)
                {
                    var result = _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange,
                        Resources.Suite_ProxyChanged,
                        DialogIcon.Information,
                        new DialogButton("Ok", 1, true),
                        new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
                    if (result == 2)
                    {
                        _updateManager.RestartOnlyRequested = true;
                        _updateManager.InitiateAvailableUpdate(true);
                    }
                }
            }
        }


        public bool IsUserDefinedProxyVisible
        {
            get { return _isUserDefinedProxyVisible; }
            set
            {
                if (Equals(_isUserDefinedProxyVisible, value))
                {
                    return;
                }

                _isUserDefinedProxyVisible = value;
                OnPropertyChanged();
            }
        }

        public string ProxyUsername
        {
            get { return _proxyUsername; }
            set
            {
                if (Equals(_proxyUsername, value))
                {
                    return;
                }

                _proxyUsername = value;
                OnPropertyChanged();
            }
        }

        public string ProxyConnectionString
        {
            get
            {
                return _proxyConnectionString;
            }

            set
            {
                if (Equals(_proxyConnectionString, value))
                {
                    return;
                }

                _proxyConnectionString = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read only by ApplyProxyChanges, which puts it into the credential as SecurePassword.
        /// Nothing here raises change notification for it.
        /// </summary>
        public SecureString Password { get; set; }

        public ICommand ApplyProxyChangeCommand { get; set; }

        public ICommand InstallFromFileCommand { get; set; }

        public ICommand DisplayStateCommand { get; set; }

        public ICommand ExportStateCommand { get; set; }

        /// <summary>
        /// Each read of the property creates a new command, and executing it always throws.
        /// </summary>
        public ICommand ThrowUnhandledExceptionCommand => new RelayCommand((o) => { throw new Exception("Something strange happened here, obviously ;)"); });

        public ICommand ChangeUsageAnalysisCommand { get; set; }

        public ObservableCollection<CultureInfo> CultureList { get; private set; }

        /// <summary>
        /// The notifications sent from this page. Entries leave through the delete commands or when
        /// the service raises NotificationDeleted.
        /// </summary>
        public ObservableCollection<INotification> Notifications { get; }

        public INotification SelectedNotification
        {
            get => _selectedNotification;
            set
            {
                if (Equals(value, _selectedNotification))
                {
                    return;
                }
                _selectedNotification = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Saves only the two-letter language name; choosing de-AT stores de. It saves the settings
        /// at once and then offers a restart.
        /// </summary>
        public CultureInfo SelectedCulture
        {
            get
            {
                return _selectedCulture;
            }

            set
            {
                if (Equals(_selectedCulture, value))
                {
                    return;
                }

                _selectedCulture = value;
                _settingsManager.LanguageName = SelectedCulture.TwoLetterISOLanguageName;
                _settingsManager.Save();
                OnPropertyChanged();

                var result = _systemInstances.DialogService.ShowMessageDialogAsync(
                    Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange,
                    Resources.Suite_LanguageChanged,
                    DialogIcon.Information,
                    new DialogButton("Ok", 1, true),
                    new DialogButton(Resources.Suite_RestartNow, 2)).ResultEx();
                if (result == 2)
                {
                    _updateManager.RestartOnlyRequested = true;
                    _updateManager.InitiateAvailableUpdate(true);
                }
            }
        }

        /// <summary>
        /// Raises change notification on every assignment, even when the text is unchanged.
        /// </summary>
        public string UsageAnalysisSelection
        {
            get => _usageAnalysisSelection;
            set
            {
                _usageAnalysisSelection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Compares modes rather than item references, so assigning another item with the same mode
        /// stores nothing. A new mode is stored and saved at once, and the settings manager's
        /// change event then calls back into this setter as a no-op.
        /// </summary>
        public StartupModeItem SelectedStartupModeItem
        {
            get => _selectedStartupModeItem;
            set
            {
                if (value.Mode != _selectedStartupModeItem.Mode)
                {
                    _selectedStartupModeItem = value;
                    _settingsManager.StartupMode = _selectedStartupModeItem.Mode;
                    _settingsManager.Save();
                    OnPropertyChanged();
                }
            }
        }

        public ICommand OpenMockFileCommand { get; }

        public ICommand SaveMockFileCommand { get; }

        #endregion Suite

        #region Language

        /// <summary>
        /// Writes the current mock scan text to the chosen file, overwriting an existing one.
        /// File.WriteAllText uses UTF-8 without a byte order mark. Any exception is shown as a
        /// warning with its message instead of being thrown.
        /// </summary>
        private async Task ExecuteSaveMockFileCommand(object arg)
        {
            var dialog = new FileDialogViewModel
            {
                Title = Resources.Suite_SelectMockScanTitle,
                Filter = "Mock Scan Data (*.json)|*.json",
                DefaultExt = "json",
                AddExtension = true,
                CheckFileExists = false
            };
            var dialogResult = await _systemInstances.DialogService.ShowSaveFileDialogAsync(dialog);
            if (dialogResult == DialogResult.Ok || dialogResult == DialogResult.Yes)
            {
                try
                {
                    System.IO.File.WriteAllText(dialog.FileName, ScanMockup);
                }
                catch (Exception e)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_FileCouldNotWritten, e.Message),
                        Resources.Suite_FileCouldNotWrittenCaption,
                        DialogIcon.Warning, DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Reads the whole chosen file into ScanMockup, which stores it and updates the
        /// configurator and, when debug is effective, the device services manager. CheckFileExists
        /// is false, so a missing file reaches OpenText, throws, and is shown as a read warning.
        /// </summary>
        private async Task ExecuteOpenMockFileCommand(object arg)
        {
            var dialog = new FileDialogViewModel
            {
                Title = "Select Mock Scan",
                Filter = "Mock Scan Data (*.json)|*.json",
                DefaultExt = "json",
                AddExtension = true,
                CheckFileExists = false
            };
            var dialogResult = await _systemInstances.DialogService.ShowOpenFileDialogAsync(dialog);
            if (dialogResult == DialogResult.Ok || dialogResult == DialogResult.Yes)
            {
                try
                {
                    using (var file = System.IO.File.OpenText(dialog.FileName))
                    {
                        ScanMockup = await file.ReadToEndAsync();
                    }
                }
                catch (Exception e)
                {
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_FileCouldNotRead, e.Message),
                        Resources.Suite_FileCouldNotReadCaption,
                        DialogIcon.Warning, DialogButtons.Ok);
                }
            }
        }


        public ICommand ChangeLanguageCommand { get; }

        private void ExecuteChangeLanguageCommand(object arg)
        {
        }
        #endregion Language

        #region Update

        /// <summary>
        /// Writes the setting directly when the value changes; no Save call is made here.
        /// </summary>
        public bool DefaultMessageManagerVisibile
        {
            get => _defaultMessageManagerVisibile;
            set
            {
                if (_defaultMessageManagerVisibile != value)
                {
                    _defaultMessageManagerVisibile = value;
                    _settingsManager.MessageManagerVisibile = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool DebugEnable => _debugEnable;

        /// <summary>
        /// True only when debug is enabled but not effective; enabled with effective false gives
        /// true.
        /// </summary>
        public bool DebugIneffective => _debugIneffective && _debugEnable;

        /// <summary>
        /// Passes through to the settings manager without a Save call.
        /// </summary>
        public bool AutoSearchForUpdatesEnable
        {
            get => _settingsManager.AutoSearchForUpdatesEnable;
            set
            {
                if (_settingsManager.AutoSearchForUpdatesEnable == value)
                {
                    return;
                }

                _settingsManager.AutoSearchForUpdatesEnable = value;
                OnPropertyChanged();
            }
        }

        #endregion //Update

        #region Ux

        /// <summary>
        /// Bound to the restore command's availability. It is set from the dialog service's
        /// deactivated dialog count, in the constructor and on each DeactivatedDialogsChanged.
        /// </summary>
        public bool IsRestoreDialogsEnabled
        {
            get => _isRestoreDialogsEnabled;
            set
            {
                if (_isRestoreDialogsEnabled == value)
                {
                    return;
                }

                _isRestoreDialogsEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Passes through to the settings manager and raises change notification.
        /// </summary>
        public bool NotificationPopupEnable
        {
            get => _settingsManager.NotificationPopupEnable;
            set
            {
                if (_settingsManager.NotificationPopupEnable == value && _settingsManager.NotificationPopupEnable == value)
                {
                    return;
                }

                _settingsManager.NotificationPopupEnable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// After storing, the settings manager's OnSettingChanged event, when raised for this name,
        /// leads to the restart prompt in AskUserToConfirmRestartForPositioningDriveChange.
        /// </summary>
        public bool PositioningDrivesImportEnable
        {
            get => _settingsManager.PositioningDrivesImportEnable;
            set
            {
                if (_settingsManager.PositioningDrivesImportEnable == value)
                {
                    return;
                }

                _settingsManager.PositioningDrivesImportEnable = value;
                OnPropertyChanged();
            }
        }

        #endregion //Ux

        #region Debug

        /// <summary>
        /// Passes through to the settings manager and raises change notification.
        /// </summary>
        public bool SameIpAddressNotificationEnable
        {
            get => _settingsManager.SameIpAddressNotificationEnable;
            set
            {
                if (_settingsManager.SameIpAddressNotificationEnable == value)
                {
                    return;
                }

                _settingsManager.SameIpAddressNotificationEnable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stores the value, then applies it to the catalog manager through SetOnlyActiveProducts,
        /// which acts only when debug is effective.
        /// </summary>
        public bool OnlyActiveProducts
        {
            get => _settingsManager.OnlyActiveProducts;
            set
            {
                if (_settingsManager.OnlyActiveProducts == value)
                {
                    return;
                }

                _settingsManager.OnlyActiveProducts = value;
                SetOnlyActiveProducts(value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The guard compares through this property's own getter, which reads the setting.
        /// </summary>
        public bool CodesysShadowCopyDisabled
        {
            get => _settingsManager.CodesysShadowCopyDisabled;
            set
            {
                if (CodesysShadowCopyDisabled == value)
                {
                    return;
                }

                _settingsManager.CodesysShadowCopyDisabled = value;
                OnPropertyChanged();
            }
        }
        public bool EmbeddedApddsDisabled
        {
            get => _settingsManager.EmbeddedApddsDisabled;
            set
            {
                if (EmbeddedApddsDisabled == value)
                {
                    return;
                }

                _settingsManager.EmbeddedApddsDisabled = value;
                OnPropertyChanged();
            }
        }

        public bool CodesysDisabled
        {
            get => _settingsManager.CodesysDisabled;
            set
            {
                if (CodesysDisabled == value)
                {
                    return;
                }

                _settingsManager.CodesysDisabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Applies the value and refreshes the catalog only when debug is effective. The refresh
        /// task is not awaited. Unlike the other Set helpers, this one raises no change
        /// notification.
        /// </summary>
        private void SetOnlyActiveProducts(bool value)
        {
            if (!_settingsManager.DebugEffective)
            {
                return;
            }

            _systemInstances.CatalogManager.OnlyActiveProducts = value;
            _systemInstances.CatalogManager.RefreshCatalogAsync(true);
        }

        /// <summary>
        /// Change notification is raised inside SetShowHiddenCatalogItems, so it fires even when
        /// debug is not effective.
        /// </summary>
        public bool ShowHiddenCatalogItems
        {
            get => _settingsManager.ShowHiddenCatalogItems;
            set
            {
                if (_settingsManager.ShowHiddenCatalogItems == value)
                {
                    return;
                }

                _settingsManager.ShowHiddenCatalogItems = value;
                SetShowHiddenCatalogItems(value);
            }
        }

        /// <summary>
        /// Applies the value to the catalog manager only when debug is effective, but always raises
        /// the property change.
        /// </summary>
        private void SetShowHiddenCatalogItems(bool value)
        {
            if (_settingsManager.DebugEffective)
            {
                _systemInstances.CatalogManager.ShowHiddenCatalogItems = value;
            }

            OnPropertyChanged(nameof(ShowHiddenCatalogItems));
        }

        public bool OnlySecurePackages
        {
            get => _settingsManager.OnlySecurePackages;
            set
            {
                if (_settingsManager.OnlySecurePackages == value)
                {
                    return;
                }

                _settingsManager.OnlySecurePackages = value;
                SetOnlySecurePackages(value);
            }
        }

        /// <summary>
        /// Applies the value to the update manager only when debug is effective, but always raises
        /// the property change.
        /// </summary>
        private void SetOnlySecurePackages(bool value)
        {
            if (_settingsManager.DebugEffective)
            {
                _systemInstances.UpdateManager.OnlySecurePackages = value;
            }

            OnPropertyChanged(nameof(OnlySecurePackages));
        }

        public bool LingerPackages
        {
            get => _settingsManager.LingerPackages;
            set
            {
                if (_settingsManager.LingerPackages == value)
                {
                    return;
                }

                _settingsManager.LingerPackages = value;
                SetLingerPackages(value);
            }
        }

        /// <summary>
        /// Applies the value to the update manager only when debug is effective, but always raises
        /// the property change.
        /// </summary>
        private void SetLingerPackages(bool value)
        {
            if (_settingsManager.DebugEffective)
            {
                _systemInstances.UpdateManager.LingerPackages = value;
            }

            OnPropertyChanged(nameof(LingerPackages));
        }

        /// <summary>
        /// Copies the configurator's text into ScanMockup. SetScanMockup writes the same text back
        /// to the configurator, and the ScanMockup setter's equality check stops the round trip
        /// there.
        /// </summary>
        private void MockScanConfiguratorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MockScanConfiguratorViewModel.ScanMockup))
            {
                ScanMockup = MockScanConfiguratorViewModel.ScanMockup;
            }
        }

        private MockScanConfiguratorViewModel _mockScanConfiguratorViewModel;

        public MockScanConfiguratorViewModel MockScanConfiguratorViewModel
        {
            get => _mockScanConfiguratorViewModel;
            set
            {
                if (_mockScanConfiguratorViewModel == value)
                    return;

                _mockScanConfiguratorViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The stored mock scan text. A new value is saved in the settings and spread out by
        /// SetScanMockup.
        /// </summary>
        public string ScanMockup
        {
            get => _settingsManager.ScanMockup;
            set
            {
                if (_settingsManager.ScanMockup == value)
                {
                    return;
                }

                _settingsManager.ScanMockup = value;
                SetScanMockup(value);
            }
        }

        /// <summary>
        /// The configurator always gets the text; the device services manager gets it only when
        /// debug is effective. Both InitAsync and the ScanMockup setter call this.
        /// </summary>
        private void SetScanMockup(string value)
        {
            MockScanConfiguratorViewModel.ScanMockup = value;
            if (_settingsManager.DebugEffective)
            {
                _systemInstances.DeviceServicesManager.Mockup = value;
            }

            OnPropertyChanged(nameof(ScanMockup));
        }

        public bool KeepUIResponsiveOnComponentInit
        {
            get => _settingsManager.KeepUIResponsiveOnComponentInit;
            set
            {
                if (KeepUIResponsiveOnComponentInit == value)
                {
                    return;
                }

                _settingsManager.KeepUIResponsiveOnComponentInit = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Storing a new value leads to the fieldbus restart prompt through OnSettingChanged when
        /// the settings manager reports the change.
        /// </summary>
        public bool SupportFieldbusScan
        {
            get => _settingsManager.SupportFieldbusScan;
            set
            {
                if (SupportFieldbusScan == value)
                {
                    return;
                }

                _settingsManager.SupportFieldbusScan = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The four inputs for test notifications carry no change notification. The count and the
        /// interval are kept as text and parsed by SendDelayedNotificationsAction.
        /// </summary>
        public string CaptionToSend { get; set; }

        public string MessageToSend { get; set; }

        public string NumberOfNotificationsToSend { get; set; }

        public string NotificationTimeInterval { get; set; }

        public ICommand SendNotificationCommand { get; }
        public ICommand SendNotificationTwoActionCommand { get; }

        public ICommand SendNotificationThreeActionCommand { get; }

        public ICommand SendNotificationFourActionCommand { get; }

        public ICommand DeleteAllSuiteNotificationsCommand { get; }

        public ICommand DeleteSelectedSuiteNotificationCommand { get; }

        public ICommand SendDelayedNotificationsCommand { get; }

        /// <summary>
        /// Sends one notification with three actions, each showing a message box with its own
        /// label, and records it in Notifications.
        /// </summary>
        private void SendNotificationAction(object obj)
        {
            var notification = new SimpleNotification(CaptionToSend, MessageToSend);
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello1", () =>
                {
                    MessageBox.Show("Hello1");
                }));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello2", () =>
                {
                    MessageBox.Show("Hello2");
                }));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello3", () =>
                {
                    MessageBox.Show("Hello3");
                }));
            _systemInstances.NotificationService.AddNotification(notification);
            Notifications.Add(notification);
        }

        /// <summary>
        /// Both actions have the same label and no callback.
        /// </summary>
        private void SendNotificationTwoAction(object obj)
        {
            var notification = new SimpleNotification(CaptionToSend, MessageToSend);
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello"));
            _systemInstances.NotificationService.AddNotification(notification);
            Notifications.Add(notification);
        }

        private void SendNotificationThreeAction(object obj)
        {
            var notification = new SimpleNotification(CaptionToSend, MessageToSend);
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Two"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Three"));
            _systemInstances.NotificationService.AddNotification(notification);
            Notifications.Add(notification);
        }

        private void SendNotificationFourAction(object obj)
        {
            var notification = new SimpleNotification(CaptionToSend, MessageToSend);
            notification.AddNotificationActions(
                new SimpleNotificationAction("Hello"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Two"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Three"));
            notification.AddNotificationActions(
                new SimpleNotificationAction("Four"));
            _systemInstances.NotificationService.AddNotification(notification);
            Notifications.Add(notification);
        }

        /// <summary>
        /// Sends a number of notifications with a gap in seconds between them. The first is sent at
        /// once. With an interval of 0, the rest follow in a loop. Otherwise a repeating timer
        /// sends one per tick. With count 3 and interval 2, one is sent now, the counter drops to
        /// 2, and ticks at 2 and 4 seconds send the rest and stop the timer.
        /// </summary>
        private void SendDelayedNotificationsAction(object obj)
        {
            if (_numberOfDelayedNotifications > 0)
            {
                return;
            }

            // TryParse writes straight into the shared counter and sets it to 0 on failure, so a
            // bad count leaves no run pending.
            if (!int.TryParse(NumberOfNotificationsToSend, out _numberOfDelayedNotifications))
            {
                return;
            }

            if (!int.TryParse(NotificationTimeInterval, out var timeInterval))
            {
                _numberOfDelayedNotifications = 0;
                return;
            }

            // A count of zero or less, or a negative interval, resets the counter and sends
            // nothing.
            if (_numberOfDelayedNotifications <= 0 || timeInterval < 0)
            {
                _numberOfDelayedNotifications = 0;
                return;
            }

            var notification = new SimpleNotification(CaptionToSend, MessageToSend,
                new SimpleNotificationAction("Hello"));
            _systemInstances.NotificationService.AddNotification(notification);
            Notifications.Add(notification);
            --_numberOfDelayedNotifications;

            if (_numberOfDelayedNotifications == 0)
            {
                return;
            }

            if (timeInterval == 0)
            {
                while (_numberOfDelayedNotifications > 0)
                {
                    // The label carries the remaining count. Count 3 with interval 0 sends Hello,
                    // then Hello2 and Hello1.
                    var currentNotification = new SimpleNotification(CaptionToSend, MessageToSend, new SimpleNotificationAction($"Hello{_numberOfDelayedNotifications}"));
                    _systemInstances.NotificationService.AddNotification(currentNotification);
                    // The variable is declared inside the loop, so each queued lambda adds its own
                    // notification.
                    _uiContext.Dispatcher.InvokeAsync(() => Notifications.Add(currentNotification));
                    --_numberOfDelayedNotifications;
                }

                return;
            }

            // Seconds are converted to milliseconds. The timer is kept in no field; Timer_Elapsed
            // reaches it through sender.
            System.Timers.Timer aTimer = new System.Timers.Timer(timeInterval * 1000);
            aTimer.Elapsed += Timer_Elapsed;
            aTimer.AutoReset = true;
            aTimer.Start();
        }

        /// <summary>
        /// Runs on a thread pool thread. The service call and the counter decrement happen there,
        /// while the change to Notifications is sent to the UI dispatcher. When the counter reaches
        /// zero, the timer stops repeating.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var notification = new SimpleNotification(CaptionToSend, MessageToSend, new SimpleNotificationAction("Hello"));
            _systemInstances.NotificationService.AddNotification(notification);
            _uiContext.Dispatcher.InvokeAsync(() => Notifications.Add(notification));
            if (--_numberOfDelayedNotifications <= 0)
            {
                ((Timer)sender).AutoReset = false;
                ((Timer)sender).Stop();
            }
        }

        /// <summary>
        /// Iterates over a copy, because Remove changes Notifications during the loop. If the
        /// service removes an entry first through NotificationDeleted, the later Remove just finds
        /// nothing.
        /// </summary>
        private void DeleteAllSuiteNotificationsAction(object obj)
        {
            foreach (var n in Notifications.ToList())
            {
                _systemInstances.NotificationService.DeleteNotification(n.GetComputedHashCode());
                Notifications.Remove(n);
            }
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it deletes the notification from the service
        /// by its computed hash code and removes it locally.
        /// </summary>
        private void DeleteSelectedSuiteNotificationAction(object obj)
        {
            if (SelectedNotification == null)
            {
                return;
            }

            _systemInstances.NotificationService.DeleteNotification(SelectedNotification.GetComputedHashCode());
            Notifications.Remove(SelectedNotification);
        }

        /// <summary>
        /// The service identifies notifications by their computed hash code string, so the local
        /// entry is found by comparing that string.
        /// </summary>
        private void OnServiceNotificationDeleted(object sender, string hashCode)
        {
            var notification = Notifications.FirstOrDefault(n => n.GetComputedHashCode() == hashCode);
            if (notification != null)
            {
                Notifications.Remove(notification);
            }
        }

        private void DialogServiceOnDeactivatedDialogsChanged(object sender, EventArgs e)
        {
            IsRestoreDialogsEnabled = ((Zallevia.CustomWindow.ZalleviaDialogService)_systemInstances.DialogService).DeactivatedDialogs.Keys.Count() != 0;
        }

        /// <summary>
        /// Pairs a startup mode with its display text and automation id. An unknown mode falls back
        /// to the start page text and the undefined id.
        /// </summary>
        public class StartupModeItem
        {
            public StartupModeItem(StartupMode mode)
            {
                Mode = mode;
            }

            public StartupMode Mode { get; }

            public string DisplayName
            {
                get
                {
                    string name;
                    switch (Mode)
                    {
                        case StartupMode.Undefined:
                            name = Resources.Suite_ShowStartPage;
                            break;
                        case StartupMode.LastProject:
                            name = Resources.Suite_LastUsedProjectCaption;
                            break;
                        case StartupMode.NewProject:
                            name = Resources.Suite_CreateNewProject;
                            break;
                        case StartupMode.Scan:
                            name = Resources.Suite_StartScan;
                            break;
                        default:
                            name = Resources.Suite_ShowStartPage;
                            break;
                    }

                    return name;
                }

            }

            public string AutomationId
            {
                get
                {
                    string id;
                    switch (Mode)
                    {
                        case StartupMode.Undefined:
                            id = BackstageAutomationIds.StartupUndefinedId;
                            break;
                        case StartupMode.LastProject:
                            id = BackstageAutomationIds.StartupLastProjectId;
                            break;
                        case StartupMode.NewProject:
                            id = BackstageAutomationIds.StartupNewProjectId;
                            break;
                        case StartupMode.Scan:
                            id = BackstageAutomationIds.StartupScanId;
                            break;
                        default:
                            id = BackstageAutomationIds.StartupUndefinedId;
                            break;
                    }

                    return id;
                }
            }
        }

        /// <summary>
        /// Pairs a proxy mode with a fixed English display name and an automation id. An unknown
        /// mode is shown as undefined and gets the None id.
        /// </summary>
        public class SuiteProxyItem
        {
            public SuiteProxyItem(ProxyMode mode)
            {
                Mode = mode;
            }

            public ProxyMode Mode { get; }

            public string DisplayName
            {
                get
                {
                    var name = "undefined";
                    switch (Mode)
                    {
                        case ProxyMode.None:
                            name = "None";
                            break;
                        case ProxyMode.Auto:
                            name = "Auto";
                            break;
                        case ProxyMode.System:
                            name = "System";
                            break;
                        case ProxyMode.UserDefined:
                            name = "User defined";
                            break;
                    }

                    return name;
                }

            }

            public string AutomationId
            {
                get
                {
                    string id;
                    switch (Mode)
                    {
                        case ProxyMode.None:
                            id = BackstageAutomationIds.ProxyNoneId;
                            break;
                        case ProxyMode.Auto:
                            id = BackstageAutomationIds.ProxyAutoId;
                            break;
                        case ProxyMode.System:
                            id = BackstageAutomationIds.ProxySystemId;
                            break;
                        case ProxyMode.UserDefined:
                            id = BackstageAutomationIds.ProxyUserDefinedId;
                            break;
                        default:
                            id = BackstageAutomationIds.ProxyNoneId;
                            break;
                    }

                    return id;
                }
            }
        }

        /// <summary>
        /// The declaration order sets the numbers stored in the proxy setting, 0 to 3, so
        /// reordering members changes how stored settings are read.
        /// </summary>
        public enum ProxyMode
        {
            Auto,
            None,
            System,
            UserDefined
        }

        #endregion Debug

        /// <summary>
        /// Reports the update manager's DevelopmentDeployment flag.
        /// </summary>
        public bool IsDevDeployActive => _updateManager.DevelopmentDeployment;
    }
}
