/*
 * Lists the suite's plug-ins, both installed ones and ones offered by the update server, and runs
 * update search and single or multi installs for them. GetCurrentDeviceTools builds one
 * DeviceToolProperties per non-embedded tool token, and SearchForDeviceToolUpdateAsync merges the
 * server's update infos into a fresh copy of that list before replacing DeviceTools.
 * RefreshToolRepository rebuilds the list from the tokens when the mediator message arrives and
 * keeps the selection by ToolGuid. TrySelectAvailablePlugin waits for a running search to finish
 * before it selects, and UpdateAll runs one workflow over a snapshot of every updatable tool,
 * guarded against a second concurrent run.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Common;
using Zallevia.ToolSuite.Commonlogging;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    /// <summary>
    /// ViewModel for DeviceToolRepositoryView
    /// </summary>
    public class DeviceToolStatusViewModel : ToolStatusViewModel
    {
        /// <summary>
        /// The suite version dependency GUID
        /// </summary>
        private const string SuiteVersionDependencyGuid = "652DBD34-CBA9-4ABD-B0FB-ABA7DA4937AD";
        /// <summary>
        /// A single static logger is shared by every instance of this view model.
        /// </summary>
        private static readonly Log Log = new Log(typeof(DeviceToolStatusViewModel));
        /// <summary>
        /// The document type passed to both update-info queries, which limits results to
        /// engineering tools.
        /// </summary>
        private readonly Guid EngineeringToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteEngineeringToolsId;
        /// <summary>
        /// Icon given to remote-only entries, which have no local token to read an icon from.
        /// </summary>
        private readonly BitmapSource _defaultIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/plugin-256x256.png"));
        /// <summary>
        /// Small icon for this page's entry in the backstage list, set in the constructor.
        /// </summary>
        private readonly BitmapSource _listIcon = new BitmapImage(new Uri("pack://application:,,,/Resources/Images/plugin24x24.png"));

        #region fields
        private double _currentSearchProgress;
        private bool _isSearchingForDeviceToolUpdate;
        /// <summary>
        /// Snapshot filled by UpdateAll(object) right before the async UpdateAll reads it, so later
        /// changes to DeviceTools do not alter a running multi update.
        /// </summary>
        private DocumentInfo[] _multiUpdates;
        private DeviceToolProperties _selectedDeviceTool;
        private string _statusText;
        /// <summary>
        /// True while a multi-update workflow is running; it is cleared after execution, on an
        /// exception, or by the workflow's callback when a package was still being created.
        /// </summary>
        private bool _multiInvocationBlock;
        /// <summary>
        /// Set while a selection is deferred until the running search ends; while it is true,
        /// further selection requests are dropped.
        /// </summary>
        private bool _waitingForSearchFinished;
        /// <summary>
        /// The ToolGuid that ReadyToSelectPluginCallback selects once the search has finished.
        /// </summary>
        private Guid _toolGuidForSelection;
        private IEnumerable<DeviceToolProperties> _deviceTools;
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets the command to install plugin from file
        /// </summary>
        public System.Windows.Input.ICommand InstallFromFileCommand { get; set; }

        /// <summary>
        /// Gets or sets the command to update all plugins.
        /// </summary>
        public System.Windows.Input.ICommand UpdateAllCommand { get; set; }

        /// <summary>
        /// Gets the command to search for updates
        /// </summary>
        public System.Windows.Input.ICommand SearchForDeviceToolUpdateCommand { get; }

        /// <summary>
        /// The search progress bar percent value.
        /// </summary>
        public double CurrentSearchProgress
        {
            get => _currentSearchProgress;
            // Unlike DeviceTools and SelectedDeviceTool, this setter raises PropertyChanged even
            // when the value does not change.
            set
            {
                _currentSearchProgress = value;
                OnPropertyChanged(nameof(CurrentSearchProgress));
            }
        }

        /// <summary>
        /// The status text
        /// </summary>
        public string Statustext
        {
            get => _statusText;
            set
            {
                _statusText = value;
                OnPropertyChanged(nameof(Statustext));
            }
        }

        /// <summary>
        /// Doubles as the re-entrancy guard for SearchForDeviceToolUpdateAsync, and its change
        /// notification triggers any deferred selection.
        /// </summary>
        public bool IsSearchingForDeviceToolUpdate
        {
            get => _isSearchingForDeviceToolUpdate;
            set
            {
                // No equality check: every assignment notifies, so ReadyToSelectPluginCallback
                // also sees a false that is assigned twice, once on an early return and once in
                // finally.
                _isSearchingForDeviceToolUpdate = value;
                OnPropertyChanged(nameof(IsSearchingForDeviceToolUpdate));
            }
        }

        /// <summary>
        /// Gets or sets the tool properties for all plugins which are currently present.
        /// </summary>
        /// <value>
        /// The tool properties.
        /// </value>
        public IEnumerable<DeviceToolProperties> DeviceTools
        {
            get => _deviceTools;
            set
            {
                // List<T> compares by reference, so each freshly built list notifies even if it
                // holds the same items.
                if (Equals(_deviceTools, value)) return;
                _deviceTools = value;
                OnPropertyChanged(nameof(DeviceTools));
            }
        }

        public DeviceToolProperties SelectedDeviceTool
        {
            get => _selectedDeviceTool;
            set
            {
                if (_selectedDeviceTool == value) return;
                _selectedDeviceTool = value;
                OnPropertyChanged(nameof(SelectedDeviceTool));
                // IsDeviceToolSelected is computed from SelectedDeviceTool, so its binding is
                // refreshed here.
                OnPropertyChanged(nameof(IsDeviceToolSelected));
            }
        }

        /// <summary>
        /// Gets the device tool tokens (only device tools if integrated into suite - not core tools).
        /// </summary>
        /// <value>
        /// The device tool tokens.
        /// </value>
        public IEnumerable<Zallevia.ToolManagement.IToolToken> DeviceToolTokens => _systemInstances.ToolManager.DeviceToolTokens;

        /// <summary>
        /// Gets a value indicating whether is device tool selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if is device tool selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsDeviceToolSelected => SelectedDeviceTool != null;
        #endregion

        #region constructors

        /// <summary>
        /// Builds the commands, loads the installed tools and starts the first server search; the
        /// view model is usable before that search completes.
        /// </summary>
        public DeviceToolStatusViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel) : base(systemInstances, backstageViewModel)
        {
            // Registration lets the mediator deliver the "RefreshToolRepository" message to the
            // sink method below.
            _systemInstances.Mediator.Register(this);
            Caption = Resources.Suite_Plugins;
            AutomationId = BackstageAutomationIds.RepositoriesPluginsId;
            Icon = new Image { Source = _listIcon, Margin = new Thickness(-3, -3, -3, -3) };
            SearchForDeviceToolUpdateCommand = new RelayCommand(SearchForDeviceToolUpdate);
            InstallFromFileCommand = new RelayCommand(InstallFromFile);
            UpdateAllCommand = new RelayCommand(UpdateAll);
            Statustext = CoreResources.SuiteCore_TextBlockSearchForUpdates;
            // Stays false until a search finds at least one tool with an update.
            IsUpdateAllPossible = false;
            DeviceTools = Enumerable.Empty<DeviceToolProperties>();
            // From here on DeviceTools is never null; search and selection enumerate it without a
            // null check.
            DeviceTools = GetCurrentDeviceTools();
            // Not awaited: the initial check runs while the constructor returns, and its
            // exceptions are logged.
            SearchForDeviceToolUpdateAsync(initialCheck: true).ApplyExceptionHandler(ex => Log.Error("Initial plug-in update search failed.", ex));
        }

        #endregion

        #region methods
        /// <summary>
        /// Tries to select a certain available plugin in DeviceToolDataGrid after all plugins are loaded.
        /// </summary>
        /// <param name="toolGuid">The tool GUID.</param>
        private void TrySelectAvailablePlugin(Guid toolGuid)
        {
            // Only one deferred selection can be pending, so a request made while one waits is
            // ignored and the first ToolGuid wins.
            if (_waitingForSearchFinished)
            {
                return;
            }
            // A running search replaces DeviceTools when it ends, so selecting now would point at
            // an item that is about to be discarded; subscribe and retry later instead.
            if (IsSearchingForDeviceToolUpdate)
            {
                _waitingForSearchFinished = true;
                _toolGuidForSelection = toolGuid;
                PropertyChanged += ReadyToSelectPluginCallback;
                return;
            }
            if (!DeviceTools.Any() || IsSearchingForDeviceToolUpdate) return;
            // Selects the first item whose ToolGuid matches; if none matches, the current
            // selection is left as it is.
            foreach (ToolPropertiesBase deviceTool in DeviceTools)
            {
                if (deviceTool.ToolGuid.Equals(toolGuid))
                {
                    SelectedDeviceTool = (DeviceToolProperties)deviceTool;
                    return;
                }
            }
        }

        private void ReadyToSelectPluginCallback(object sender, PropertyChangedEventArgs e)
        {
            // Matches the property name as a literal, so it must stay equal to
            // nameof(IsSearchingForDeviceToolUpdate) or the deferred selection never runs.
            if (e.PropertyName == "IsSearchingForDeviceToolUpdate" && !IsSearchingForDeviceToolUpdate)
            {
                // Unsubscribing before the retry means the handler fires only once per deferred
                // request, even if the retry subscribes again.
                PropertyChanged -= ReadyToSelectPluginCallback;
                _waitingForSearchFinished = false;
                TrySelectAvailablePlugin(_toolGuidForSelection);
            }
        }

        private void InstallFromFile(object obj)
        {
            // Delegates to the base installer with the dialog title, the file filter and the
            // default extension for plug-in container files.
            InstallFromFile(Resources.Suite_SelectContainerFileToInstallPlugin, "WelmeTor Plug-ins (*.fsi)|*.fsi", "fsi");
        }

        private void SearchForDeviceToolUpdate(object o)
        {
            // The command does not wait for the search; faults go to the default exception
            // handler.
            SearchForDeviceToolUpdateAsync(false).ApplyExceptionHandler();
        }

        private async Task SearchForDeviceToolUpdateAsync(bool initialCheck)
        {
            // The flag is set before the first await, so a second call arriving while a search
            // runs returns at once.
            if (IsSearchingForDeviceToolUpdate) return;
            // Clears the checked marker on the items shown now; items that survive the merge get
            // it back below.
            foreach (var it in DeviceTools) {
                it.HasCheckedForUpdate = false;
            }
            CurrentSearchProgress = 0;
            IsSearchingForDeviceToolUpdate = true;
            Statustext = Resources.Suite_SearchingOnServer;
            Guid suiteVersionDependencyGuid = new Guid(SuiteVersionDependencyGuid); //dependency of the plugin form the suite version

            try
            {
                // Works on a freshly built local list; the old DeviceTools is consulted later only
                // to reuse matching items.
                var deviceTools = GetCurrentDeviceTools().ToList();
                IEnumerable<UpdateInfo> infos = null;
                OnlineStatusType online;
                try
                {
                    // cloudstate only required after restart of suite select suite page only to handle that case
                    if (!initialCheck && !(await _systemInstances.UpdateManager.CheckCloudAvailabilityAsync()))
                    {
                        // Only manual searches check cloud availability first; when the cloud is
                        // down the user sees a maintenance dialog and the search ends without
                        // querying update infos.
                        await _systemInstances.DialogService.ShowMessageDialogAsync(CoreResources.SuiteCore_CloudMaintenanceMessage, CoreResources.SuiteCore_CloudMaintenanceMessageCaption,
                          DialogIcon.Warning, DialogButtons.Ok);
                        Statustext = Resources.Suite_ServerNotAvailiable;
                        IsSearchingForDeviceToolUpdate = false; 
                        return;
                    }
                    // The initial check uses a separate query from the manual search; both are
                    // filtered by the engineering-tools document type.
                    infos = initialCheck ? await _systemInstances.UpdateManager.GetInitUpdateInfosAsync(EngineeringToolsDocumentTypeGuid) : await _systemInstances.UpdateManager.GetUpdateInfosAsync(EngineeringToolsDocumentTypeGuid);
                    online = OnlineStatusType.Ok;
                    Statustext = CoreResources.SuiteCore_TextBlockSearchForUpdates;
                }
                catch (ServerUnavailableException)
                {
                    // Sets only the offline state; the status text and flag reset happen in the
                    // shared check below.
                    online = OnlineStatusType.ServerNotAvailable;
                }
                catch (AggregateException exception)
                {
                    //only if its a server unavailable exception we show the web exception in the gui
                    if (exception.InnerExceptions.Any(e => e is ServerUnavailableException))
                    {
                        online = OnlineStatusType.ServerNotAvailable;
                    }
                    else
                    {
                        // Any other aggregate failure propagates to the caller's exception handler
                        // after finally clears the search flag.
                        throw;
                    }

                }
                // A null result is treated like an unavailable server, so nothing after this point
                // has to handle null infos.
                if (online != OnlineStatusType.Ok || infos == null)
                {
                    Statustext = Resources.Suite_ServerNotAvailiable;
                    IsSearchingForDeviceToolUpdate = false;
                    return;
                }

                foreach (var info in infos)
                {
                    // Server infos are matched to installed tools by comparing ToolGuid with
                    // info.Info.Id.
                    var deviceTool = deviceTools.FirstOrDefault(properties => properties.ToolGuid.Equals(info.Info.Id));
                    //plugin is remote only and not present locally
                    if (deviceTool == null)
                    {
                        // A tool offered by the server but not installed gets a remote-only entry
                        // built from the update info, with the default icon and an install
                        // caption.
                        deviceTool = new DeviceToolProperties(_systemInstances, this)
                        {
                            Id = info.Name,
                            Version = info.Version.ToString(),
                            UpdateInfo = info,
                            Description = info.Info.Description,
                            ImageSource = _defaultIcon,
                            ToolGuid = info.Info.Id,
                            IsLocal = false,
                            ButtonTextForIncompatible = Resources.Suite_Install, //compatibility checkbox IsChecked: Install buttonText
                        };
                        // The release date is filled by the callback into DateNewVersion rather
                        // than being set here.
                        this.StartSetReleaseDate(deviceTool, info.Info.Id, info.Version.ToString(), (toolProperties, date) => { toolProperties.DateNewVersion = date; });
                        deviceTools.Add(deviceTool);
                    }
                    //ckeck if version of the suite plugin dependency ist satisfied.
                    else
                    {
                        // For an installed tool, an info with dependencies never sets UpdateInfo
                        // here; only dependencies whose id equals the suite-version GUID mark the
                        // tool incompatible. For example, an info with two dependencies, neither
                        // on the suite GUID, changes nothing on the tool.
                        if (info.Dependencies.Count > 0)
                        {
                            var dependencyVersionSuiteInfo = info.Dependencies.Where(dependency => dependency.Info.Id.Equals(suiteVersionDependencyGuid));
                            foreach (var dependencyVersion in dependencyVersionSuiteInfo)
                            {
                                // Cleared first so the date from the previous search does not
                                // linger until the callback delivers the new one.
                                deviceTool.DateIncompatibleVersion = string.Empty;
                                deviceTool.VersionIncompatible = info.Version.ToString();
                                deviceTool.ShowIncompatibleToolItems = true;
                                deviceTool.IncompatibleDeviceToolTip = dependencyVersion.Info.Description;
                                deviceTool.HasDependancy = true;
                                deviceTool.RequiredVersion = dependencyVersion.Version;
                                this.StartSetReleaseDate(deviceTool, info.Info.Id, info.Version.ToString(), (toolProperties, date) => { toolProperties.DateIncompatibleVersion = date; });
                            }
                        }
                        else
                        {
                            // Only infos without dependencies are attached as the tool's update.
                            deviceTool.UpdateInfo = info;
                        }
                    }
                }

                var deviceToolProperties = new List<DeviceToolProperties>();

                var hasUpdate = false;

                foreach (var deviceTool in deviceTools)
                {
                    // For items carrying an update, an item in the old DeviceTools with the same
                    // update name and version is reused so its state carries over. For example, if
                    // the old list holds X with update "A" version 2 and the new item also has "A"
                    // version 2, X goes into the new list; items without an update are always the
                    // new objects.
                    var properties = deviceTool.UpdateInfo != null
                        ? DeviceTools.FirstOrDefault(prop =>
                        {
                            return prop.UpdateInfo != null && prop.UpdateInfo.Name == deviceTool.UpdateInfo.Name && prop.UpdateInfo.Version == deviceTool.UpdateInfo.Version;
                        })
                        : null;

                    if (properties == null) properties = deviceTool;
                    // Every item in the rebuilt list, reused or new, is marked as checked and
                    // remote.
                    properties.HasCheckedForUpdate = true;
                    properties.IsRemote = true;
                    if (properties.HasUpdate)
                    {
                        hasUpdate = true;
                        // The version is read with a null-conditional because reused items are
                        // found by name and version, but a new item reaching here may have no
                        // UpdateInfo.
                        this.StartSetReleaseDate(properties, deviceTool.ToolGuid, deviceTool.UpdateInfo?.Version.ToString(), (toolProperties, date) => { toolProperties.DateUpdateVersion = date; });
                    }

                    deviceToolProperties.Add(properties);
                }

                // The new list always replaces the old one, and any item not carried over is
                // dropped from the view.
                DeviceTools = deviceToolProperties;

                // Counts installed items that carry an update info; remote-only entries also carry
                // one but are excluded because IsLocal is false.
                UpdateCount = DeviceTools.Count(dt => dt.UpdateInfo != null && dt.IsLocal);

                IsUpdateAllPossible = hasUpdate;
            }
            finally
            {
                // Runs on every path, so the flag is reset even when an exception propagates; the
                // early returns above also clear it beforehand.
                IsSearchingForDeviceToolUpdate = false;
            }
        }

        /// <summary>
        /// The bool parameter is required by the message signature and is ignored.
        /// </summary>
        [MediatorMessageSink("RefreshToolRepository") ]
        private void RefreshToolRepository(bool dummy)
        {
            // Mediator messages may arrive off the UI thread, so the rebuild is marshalled to the
            // dispatcher and waited for there, since it replaces bound collections.
            if (!UIContext.Dispatcher.CheckAccess())
            {
                UIContext.Dispatcher.Invoke(new Action(RefreshToolRepository));
                return;
            }
            RefreshToolRepository();
        }

        private void RefreshToolRepository()
        {
            DeviceToolProperties selected = null;
            // Rebuilt from the tokens only, so update, dependency and remote-only information from
            // the last search does not appear in the new list.
            var deviceTools = GetCurrentDeviceTools().ToList();
            //remember the old device tool to reselect it if it is still there (OTW-743)
            if (SelectedDeviceTool != null)
            {
                // The old selection is mapped to the new item with the same ToolGuid; if that tool
                // is gone, the selection becomes null.
                selected = deviceTools.FirstOrDefault(properties => properties.ToolGuid ==SelectedDeviceTool.ToolGuid);
            }
            //reset the waiting flag 'toastnotification-package'
            if (DeviceTools != null)
            {
                foreach (var deviceTool in DeviceTools)
                {
                    // Clears the waiting state on the old items before they are replaced.
                    deviceTool.IsWaiting = false;
                }
            }
            DeviceTools = deviceTools;
            if (selected != null)
            {
                // The new item is flagged as selected as well, because the old instance that held
                // the flag is discarded.
                selected.IsSelected = true;
            }
            SelectedDeviceTool = selected;
        }

        private IEnumerable<DeviceToolProperties> GetCurrentDeviceTools()
        {
            var deviceTools = new List<DeviceToolProperties>();
            // Embedded tokens are excluded, so only separately installed plug-ins are listed.
            var deviceToolProperties = DeviceToolTokens.Where(t => !t.IsEmbedded);
            foreach (var deviceTool in deviceToolProperties)
            {
                var properties = new DeviceToolProperties(_systemInstances, this)
                {
                    ToolGuid = deviceTool.Manifest.ToolGuid,
                    LicenseList = GetLicenseList(deviceTool.Manifest.Metadata),
                    IsLocal = true,
                    Token = deviceTool,
                    Id = deviceTool.Manifest.Id,
                    IsCorrupted = deviceTool.IsCorrupted,
                    Version = deviceTool.Manifest.Version,
                    Products = _systemInstances.CatalogManager.GetDeviceToolCatalog(deviceTool),
                    ImageSource = ImageHelper.GetBitmapImageFromByteArray(ToolHelper.GetIcon(deviceTool)),
                    Description = ToolHelper.GetDescription(deviceTool),
                    ReleaseNotes = ToolHelper.GetReleaseNotes(deviceTool)
                };
                // The install date arrives through the callback into Date instead of being set in
                // the initializer.
                this.StartSetReleaseDate(properties, deviceTool.Manifest.ToolGuid, deviceTool.Manifest.Version, (toolProperties, date) => { toolProperties.Date = date; });
                deviceTools.Add(properties);
            }
            return deviceTools;
        }

        /// <summary>
        /// A missing "LicenseInfo" key or an empty value yields an empty license array; otherwise
        /// the value is parsed as JSON, and a malformed value throws out of GetCurrentDeviceTools.
        /// </summary>
        private LicenseList GetLicenseList(Dictionary<string, string> metadata)
        {
            LicenseList licenseList = new LicenseList() { Licenses = new License[] { } };
            if (metadata.ContainsKey("LicenseInfo"))
            {
                var licenseString = metadata["LicenseInfo"];
                if (!string.IsNullOrEmpty(licenseString))
                {
                    licenseList = JsonConvert.DeserializeObject<LicenseList>(licenseString);
                }
            }

            return licenseList;
        }

        #region multi update
        private void UpdateAll(object obj)
        {
            // Takes the update infos of every item whose HasUpdate is true at the moment the
            // command runs.
            _multiUpdates = DeviceTools.Where(p => p.HasUpdate).Select(p => p.UpdateInfo.Info).ToArray();
            // The result is not awaited; failures in the workflow are logged and shown.
            UpdateAll().ApplyExceptionHandler(ex =>
            {
                Log.Error("Multi-plugin update failed.", ex);
                _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(CoreResources.SuiteCore_ErrorWhileDownloadingUpdates, ex.Message), CoreResources.SuiteCore_DownloadFailedCaption, DialogIcon.Error);
            });
        }

        private async Task<bool> UpdateAll()
        {
            Log.Info("Multi-plugin update triggered.");
            // A second request while a multi update runs returns false without starting another
            // workflow.
            if (_multiInvocationBlock) return false;
            _multiInvocationBlock = true;
            IsUpdatingAll = true;
            try
            {
                // The workflow gets the callback that releases the guard and the updating flag,
                // for the case where execution returns before packaging is done.
                var wf = new InstallToolsWorkflow(_systemInstances.UpdateManager, _multiUpdates, null, true, () =>
                {
                    _multiInvocationBlock = false;
                    IsUpdatingAll = false;
                    return true;
                });
                var ret = await wf.ExecuteAsync(System.Threading.CancellationToken.None);
                // While the server is still creating the package, the flags stay set until the
                // workflow calls the callback passed above.
                if (!wf.IsPackageCreating)
                {
                    _multiInvocationBlock = false;
                    IsUpdatingAll = false;
                }
                return ret;
            }
            catch
            {
                // On failure the guard is released so a later attempt can start, and the exception
                // goes on to the handler in UpdateAll(object).
                _multiInvocationBlock = false;
                IsUpdatingAll = false;
                throw;
            }
        }
        #endregion
        #endregion

#region properties

        /// <summary>
        /// One row of the plug-in list; it supplies the log texts and the install workflow that its
        /// base class uses for a single tool.
        /// </summary>
        public class DeviceToolProperties : ToolPropertiesBase, IInstallToolState
        {
            private CatalogData2 _products;
            private bool _isLicenseVisible;


            public DeviceToolProperties(SystemInstances systemInstances, DeviceToolStatusViewModel parent) : base(systemInstances, parent)
            {
            }



            /// <summary>
            /// Gets or sets the license.
            /// </summary>
            /// <value>
            /// The license.
            /// </value>
            public LicenseList LicenseList { get; set; }

            /// <summary>
            /// Gets a value indicating whether this instance has a license.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance has license; otherwise, <c>false</c>.
            /// </value>
            public bool HasLicense => IsLocal;

            /// <summary>
            /// A new logger is created each time this property is read.
            /// </summary>
            protected override Log Logger => new Log(typeof(DeviceToolProperties));

            protected override string UpdateStartMessage => "Plugin update triggered.";
            protected override string UpdateStartDetailMessage => "Start Plugin update.";
            protected override string UpdateCanceledMessage => "Cancellation during Plugin update.";
            protected override string UpdatePackagedMessage => "Plugin update is packaged on server.";
            protected override string UpdateFinishedMessage => "Plugin update finished.";

            protected override string DownloadFailedCaption => CoreResources.SuiteCore_DownloadFailedCaption;

            protected override string NoDiskSpaceMessage(string error) => "No disc space for plugin update: " + error;
            protected override string CloudMaintenanceMessage(string error) => "Cloud services under maintenance: " + error;
            protected override string UpdateErrorMessage(string error) => "Error during Plugin update: " + error;
            protected override string UpdateExceptionMessage(Exception ex) => "Exception during Plugin update: " + ex.Message;

            /// <summary>
            /// Gets a value indicating whether the license area is visible.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is license visible; otherwise, <c>false</c>.
            /// </value>
            public bool IsLicenseVisible
            {
                get => _isLicenseVisible;
                set
                {
                    // Only a real change raises the notification.
                    if (_isLicenseVisible != value)
                    {
                        _isLicenseVisible = value;
                        OnPropertyChanged("IsLicenseVisible");
                    }
                }
            }

            /// <summary>
            /// Gets or sets the products for MyPRODUCTS section.
            /// </summary>
            /// <value>
            /// The products.
            /// </value>
            public CatalogData2 Products
            {
                get => _products;
                set
                {
                    // Raises a notification on every assignment, even when the catalog is the same
                    // object.
                    _products = value;
                    OnPropertyChanged(nameof(Products));
                }
            }

            /// <summary>
            /// Gets text for tooltip
            /// </summary>
            public string InstallDeviceToolTip => GetInstallToolTip(Resources.Suite_InstallDeviceToolTipEnabled, Resources.Suite_InstallToolToolTipDisabled);

            /// <summary>
            /// A cancelled install returns false like a failed one; any other exception from the
            /// workflow propagates to the caller.
            /// </summary>
            protected override async Task<bool> DoInstallToolAsync()
            {
                bool res = false;
                try
                {
                    var wf = new InstallToolWorkflow(_systemInstances.UpdateManager, _systemInstances.Mediator, UpdateInfo, _systemInstances.DialogService, this);
                    res = await wf.ExecuteAsync();
                }
                catch (OperationCanceledException)
                {
                    // operation cancelled - do nothing
                }
                return res;
            }
        }
        #endregion
    }
}
