/*
 * Backs the backstage options page. Init and the constructor read SettingsManager into bindable
 * properties. Most setters write the value back to SettingsManager, and some also save or show a
 * restart message. Relay commands run the proxy, project-folder, install-from-file, state-export,
 * usage-analysis, topology-link, debug-timer, focus-marking and test-notification features.
 * Handlers on the settings, notification, dialog-service and debug-timer events keep local
 * properties and the Notifications collection in step. GenerateTopologyLink must succeed before
 * TopoLoad or TopoSave can run, because it fills _client, _blobStorage and
 * _currentProjectLocation, which both commands use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Resources;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using CredentialManagement;
using Zallevia.Cloud.Interfaces;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.FocusManager;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Views;
using Zallevia.Theme.Infrastructure;
using Newtonsoft.Json;
using Net.Codecrete.QrCodeGenerator;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
   /// <summary>
   /// Backstage page item whose Caption is the general-options resource. Every manager it touches
   /// comes from the SystemInstances passed to the constructor.
   /// </summary>
   public class OptionsViewModel : BackstageItemViewModel
   {
      /// <summary>
      /// Set by Init to the settings language, whether or not a resource culture with the same
      /// two-letter name was found. Later changed only through SelectedCulture, which saves it.
      /// </summary>
      private CultureInfo _selectedCulture;
      private readonly SystemInstances _systemInstances;
      private readonly SettingsManager _settingsManager;
      private bool _debugEnable;
      /// <summary>
      /// Holds the negation of DebugEffective as captured in Init. DebugIneffective combines it
      /// with _debugEnable.
      /// </summary>
      private bool _debugIneffective;
      private bool _defaultMessageManagerVisibile;
      private readonly IUpdateManager _updateManager;
      private StartupModeItem _selectedStartupModeItem;
      private SuiteProxyItem _selectedProxy;
      private bool _isUserDefinedProxyVisible;
      private string _proxyConnectionString;
      private string _proxyUsername;
      private INotification _selectedNotification;
      /// <summary>
      /// Countdown of test notifications still to send. While it is above zero,
      /// SendDelayedNotificationsAction refuses to start another run. Timer_Elapsed decrements it
      /// from a timer thread.
      /// </summary>
      private int _numberOfDelayedNotifications;
      private bool _isRestoreDialogsEnabled;
      private static readonly Log Log = new Log("OptionsViewModel");
      private ImageSource _qrImage;
      private string _topolink;
      /// <summary>
      /// Created anew by each GenerateTopologyLink call and reused by TopoLoad and TopoSave for the
      /// same upload URL.
      /// </summary>
      private HttpClient _client;
      /// <summary>
      /// Upload URL for the current project's resource file. It is non-null only after a link
      /// upload has started and not failed, and the TopoLoad and TopoSave commands are enabled only
      /// while it is non-null.
      /// </summary>
      private string _blobStorage;
      /// <summary>
      /// After GenerateTopologyLink this points at the project's resource file, not at the project
      /// location itself.
      /// </summary>
      private Uri _currentProjectLocation;
      private string _usageAnalysisSelection ;
      /// <summary>
      /// Refreshed on every read of GlobalDebugTimeValue, so it only mirrors the manager's last run
      /// time.
      /// </summary>
      private string _globalDebugTimerValue;
      private bool _markKeyboardFocusElement;
      /// <summary>
      /// Remembers the last element that got keyboard focus, so repeated focus events on the same
      /// element add no further adorners.
      /// </summary>
      private UIElement _lastSourceFocusedElement;
      /// <summary>
      /// Guards the process-wide class handler registration so it happens at most once per view
      /// model.
      /// </summary>
      private bool _registerGlobalKeyboardFocus;

      /// <summary>
      /// The order of work matters. The settings subscription and every command exist before Init
      /// runs, and IsRestoreDialogsEnabled is seeded from the current deactivated dialogs before
      /// the change event is hooked. Init comes last because it reads settings into properties
      /// whose setters raise PropertyChanged.
      /// </summary>
      internal OptionsViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
      {
         Log.Debug("OptionsViewModel(SystemInstances, MainWindowViewModel) - Entered constructor.");

         _systemInstances = systemInstances;
         _settingsManager = _systemInstances.Get<SettingsManager>();
         // Keeps SelectedStartupModeItem in step when the StartupMode setting is changed from
         // outside this page.
         _settingsManager.OnSettingChanged += OnSettingChanged;

         Notifications = new ObservableCollection<INotification>();
         
         ChangeLanguageCommand = new RelayCommand(ExecuteChangeLanguageCommand);

         _updateManager = _systemInstances.UpdateManager;
         ProjectFolderBrowseCommand = new RelayCommand(BrowseNewProjectFolder);
         RestoreDeactivatedDialogsCommand = new RelayCommand(RestoreDeactivatedDialogs);

         InstallFromFileCommand = new RelayCommand(InstallFromFile);
         ApplyProxyChangeCommand = new RelayCommand(ApplyProxyChanges);
         DisplayStateCommand = new RelayCommand(DisplayState);
         ExportStateCommand = new RelayCommand(ExportState);
         ChangeUsageAnalysisCommand = new RelayCommand(ChangeUsageAnalysis);

         SendNotificationCommand = new RelayCommand(SendNotificationAction);
         SendNotificationTwoActionCommand = new RelayCommand(SendNotificationTwoAction);
         SendNotificationThreeActionCommand = new RelayCommand(SendNotificationThreeAction);
         SendNotificationFourActionCommand = new RelayCommand(SendNotificationFourAction);
         DeleteAllSuiteNotificationsCommand = new RelayCommand(DeleteAllSuiteNotificationsAction);
         DeleteSelectedSuiteNotificationCommand = new RelayCommand(DeleteSelectedSuiteNotificationAction);
         SendDelayedNotificationsCommand = new RelayCommand(SendDelayedNotificationsAction);

         TopolinkCommand = new RelayCommand(GenerateTopologyLink);
            // CanExecute is true only while _blobStorage is set. GenerateTopologyLink sets it
            // before its upload and clears it again if the upload fails.
            this.TopoLoadCommand = new RelayCommand(TopoLoad, o => _blobStorage != null);
            this.TopoSaveCommand = new RelayCommand(TopoSave, o => _blobStorage != null);
         BrowseToTopolink = new RelayCommand(BrowseToTopologyLink);

         // Removes local entries when the notification service deletes a notification on its own,
         // for example from its popup.
         systemInstances.NotificationService.NotificationDeleted += OnServiceNotificationDeleted;

         StartGlobalDebugTimerCommand = new RelayCommand(StartGlobalDebugTimer);
         StopGlobalDebugTimerCommand = new RelayCommand(StopGlobalDebugTimer);
         _systemInstances.GlobalDebugTimerManager.PropertyChanged += GlobalDebugTimerManagerOnPropertyChanged;

         // Enables the restore button when any dialog has been deactivated, that is, when the key
         // count is not zero.
         IsRestoreDialogsEnabled = _systemInstances.DialogService.DeactivatedDialogs.Keys.Count() != 0;
         _systemInstances.DialogService.DeactivatedDialogsChanged += DialogServiceOnDeactivatedDialogsChanged;

         BackstageViewModel = backstageViewModel;
         this.Caption = Resources.Suite_General;
         Init();
         Log.Debug("OptionsViewModel(SystemInstances, MainWindowViewModel) - Leaving constructor.");
      }

      /// <summary>
      /// Starts the dialog and returns at once without awaiting it. The settings are written only
      /// after the user closes the dialog.
      /// </summary>
      private void ChangeUsageAnalysis(object obj)
      {         
         ShowUsageAnalysisDialogAsync();    
      }

      /// <summary>
      /// Seeds the dialog with the stored UsageAnalysis flag and waits for it to close. Then it
      /// writes the choice back, sets the display text, turns off the startup prompt and saves, in
      /// that order. Because of the order, the saved file always holds the choice just made.
      /// </summary>
      public async Task ShowUsageAnalysisDialogAsync()
      {
         var usageAnalysisDialogViewModel = new UsageAnalysisDialogViewModel();

            usageAnalysisDialogViewModel.IsParticipationAccepted = BootstrapperBase.SettingsManager.UsageAnalysis;
            usageAnalysisDialogViewModel.Caption = Resources.Suite_OptionsUsageAnalysis;
            usageAnalysisDialogViewModel.Icon = DialogIcon.Information;
            usageAnalysisDialogViewModel.IsCloseButtonVisible = false;
            usageAnalysisDialogViewModel.Content = new UsageAnalysisDialogView();

            await _systemInstances.DialogService.ShowCustomDialogAsync(usageAnalysisDialogViewModel);
            this.UsageAnalysisSelection = usageAnalysisDialogViewModel.IsParticipationAccepted ? Resources.Suite_OptionsUsageAnalysisParticipating : Resources.Suite_OptionsUsageAnalysisNotParticipating;
            BootstrapperBase.SettingsManager.UsageAnalysis = usageAnalysisDialogViewModel.IsParticipationAccepted;
            BootstrapperBase.SettingsManager.ShowUsageAnalysisDialog = false; //don't show dialog when first started and already asked for confirmation through options dialog
            BootstrapperBase.SettingsManager.Save();
      }

        /// <summary>
        /// Saves the project first, so the resource file on disk holds the latest state. It then
        /// PUTs that file's raw bytes to the same URL GenerateTopologyLink uploaded to, relying on
        /// _client and _currentProjectLocation set there.
        /// </summary>
        private async void TopoSave(object obj)
        {
            await _systemInstances.ProjectManager.SaveCurrentProjectAsync();
            using (var fs = File.OpenRead(_currentProjectLocation.LocalPath))
            {
                await _client.PutAsync(_blobStorage, new StreamContent(fs));

            }
        }

        /// <summary>
        /// Downloads the uploaded file over the local resource file, then reloads the project from
        /// its own location. ResponseHeadersRead lets the body stream straight into the file
        /// instead of being buffered in memory first.
        /// </summary>
        private async void TopoLoad(object obj)
        {
            using (var fs = File.OpenWrite(_currentProjectLocation.LocalPath))
            {
                var response = await _client.GetAsync(_blobStorage, HttpCompletionOption.ResponseHeadersRead);
                if (response.IsSuccessStatusCode)
                {
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    {

                        await stream.CopyToAsync(fs);
                        // Truncates the file at the copied length, because OpenWrite keeps the old
                        // length. For example, after 8 KB is copied over a 10 KB file, the file is
                        // cut to 8 KB instead of keeping 2 KB of old tail bytes.
                        fs.SetLength(fs.Position);
                    }

                }
            }

            // Reload current project
            await _systemInstances.ProjectManager.LoadCurrentProjectAsync(
                       _systemInstances.ProjectManager.CurrentProject.Location);
           
        }

        private void BrowseToTopologyLink(object obj)
        {
            // Passes the link string to Process.Start to be opened as a URL.
            Process.Start(Topolink);
        }

        /// <summary>
        /// Holds the frozen QR drawing built by GenerateTopologyLink. It raises PropertyChanged
        /// only when the image instance changes.
        /// </summary>
        public ImageSource QRImage
        {
            get { return _qrImage; }
            set
            {
                if (Equals(_qrImage, value))
                    return;
                _qrImage = value;
                OnPropertyChanged("QRImage");
            }
        }

        public string Topolink
        {
            get { return _topolink; }
            set
            {
                if (Equals(_topolink, value))
                    return;
                _topolink = value;
                OnPropertyChanged("Topolink");
            }
        }

        /// <summary>
        /// Hashes the project resource file and uploads it under a name made from that hash. On
        /// success it builds the viewer link and a QR image of it, and on failure it shows the
        /// reason phrase. If the project has no location, it returns before touching any field
        /// except _currentProjectLocation.
        /// </summary>
        private async void GenerateTopologyLink(object obj)
        {
            _currentProjectLocation = _systemInstances.ProjectManager.CurrentProject.Location;
            if (_currentProjectLocation == null)
                return;
            _currentProjectLocation = new Uri(_currentProjectLocation, "Resources/ToolSuiteProject");

            string uploadName;
            using (var hashStream = File.OpenRead(_currentProjectLocation.LocalPath))
            using (var sha1 = SHA1.Create())
            {
                // The 20-byte SHA-1 digest becomes 40 lowercase hex characters, two per byte, so
                // 0x0A gives "0a". The same file content always yields the same upload name.
                uploadName = string.Concat(sha1.ComputeHash(hashStream).Select(b => b.ToString("x2")));
            }

            // AllowAutoRedirect follows redirects, and the true argument lets the client dispose
            // the handler. The infinite timeout keeps long uploads of large projects from being
            // cut off by the default request timeout.
            _client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }, true)
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            };
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
            _client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            _client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            _client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("br"));
            _client.DefaultRequestHeaders.Connection.Add("keep-alive");
            _client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue { NoCache = true };
            // Marks each PUT on this client as a block-blob upload, which the storage endpoint
            // expects when a PUT creates a blob.
            _client.DefaultRequestHeaders.Add("x-ms-blob-type", "BlockBlob");
            // Assigned before the upload starts, so the load and save commands can become enabled
            // during it. It is set back to null in the failure branch below.
            _blobStorage = "https://topologydata.example/projects/" + uploadName + "?<SAS_TOKEN>";

            // The file is opened a second time, because hashing read the first stream to its end.
            using (var stream = File.OpenRead(_currentProjectLocation.LocalPath))
            {
                var response = await _client.PutAsync(_blobStorage, new StreamContent(stream));
                if (response.IsSuccessStatusCode)
                {
                    // The viewer link carries the blob path without the upload URL's query string.
                    Topolink = "https://topology-viewer.example?project=https://topologydata.example/projects/" + uploadName;

                    // High error correction lets a scanner read the code with roughly a third of
                    // its modules damaged, at the price of a larger symbol.
                    QrCode qr = QrCode.EncodeText(Topolink, QrCode.Ecc.High);

                    // Convert to DrawingImage (e.g, used by WPF)
                    var drawGroup = new DrawingGroup();

                    // Build drawing

                    using (var dc = drawGroup.Open())
                    {
                        int border = 3;
                        int imagesize = 500;
                        var drawBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        var qrBrush = new SolidColorBrush(Color.FromRgb(0, 0, 0));

                        //calcolate the QR image scale
                        var scale = (imagesize) / (qr.Size + 2 * border);

                        // Every later rectangle is in module units. This transform scales them to
                        // output size until the matching Pop.
                        dc.PushTransform(new ScaleTransform(scale, scale));
                        // A white square spanning the code plus its border on each side forms the
                        // quiet zone scanners need around the symbol.
                        dc.DrawRectangle(drawBrush, null, new Rect(0, 0, qr.Size + 2 * border, qr.Size + 2 * border));
                        for (int y = 0; y < qr.Size; y++)
                            for (int x = 0; x < qr.Size; x++)
                                if (qr.GetModule(x, y))
                                {
                                    // Each dark module becomes one 1×1 unit square, shifted by the
                                    // border so the code sits inside the quiet zone.
                                    var drawRect = new Rect(x + border, y + border, 1, 1);
                                    dc.DrawRectangle(qrBrush, null, drawRect);
                                }
                        dc.Pop();
                    }

                    var drawingImage = new DrawingImage(drawGroup);
                    // Freezing makes the drawing read-only, so WPF skips change tracking and the
                    // image can be shared across threads.
                    drawingImage.Freeze();
                    QRImage = drawingImage;
                }
                else
                {
                    // Clearing the URL disables TopoLoad and TopoSave again after a failed upload.
                    _blobStorage = null;
                    await _systemInstances.DialogService.ShowMessageDialogAsync("Unable to generate topology link: " + response.ReasonPhrase,
                                                                                "TopoLink Generation",
                                                                                DialogIcon.Error,
                                                                                DialogButtons.Ok);
                }
            }
        }

        /// <summary>
        /// Uses the open-file dialog as a save picker. CheckFileExists is false, so a new file name
        /// is accepted. On OK or Yes it writes compact JSON as UTF-8: an array of objects, each
        /// with Type and an array of Key/Value pairs. File.Create overwrites any existing file.
        /// </summary>
        private async void ExportState(object obj)
        {
            var dialog = new FileDialogViewModel
            {
                Title = "Select destination path for Configuration file",
                Filter = "WelmeTor Configurations (*.fsc)|*.fsc",
                DefaultExt = "fsc",
                AddExtension = true,
                CheckFileExists = false
            };

            var result = await _systemInstances.DialogService.ShowOpenFileDialogAsync(dialog);
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                var configurations = await GetConfigurations();
                // File.Create truncates an existing file of the same name before the data is
                // written.
                var file = File.Create(dialog.FileName);
                var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(
                        configurations.Select(c => new
                        {
                            Type = c.Type.ToString(),
                            Configurations = c.Configurations.Select(i => new
                            {
                                i.Key,
                                i.Value
                            }).ToArray()
                        }))
                    );
                await file.WriteAsync(data, 0, data.Length);
                file.Close();
            }
        }

        /// <summary>
        /// Shows the same Type plus Key/Value projection as ExportState, indented for reading, in
        /// an information dialog.
        /// </summary>
        private async void DisplayState(object obj)
        {
            var configurations = await GetConfigurations();
            
            await _systemInstances.DialogService.ShowMessageDialogAsync(JsonConvert.SerializeObject(
                configurations.Select(c => new
                {
                    Type = c.Type.ToString(),
                    Configurations = c.Configurations.Select(i => new
                    {
                        i.Key,
                        i.Value
                    }).ToArray()
                }), Formatting.Indented),
                "Info", DialogIcon.Information, DialogButtons.Ok);
        }

        /// <summary>
        /// Shows a progress dialog without a progress bar while the update manager collects the
        /// current configuration. The finally block completes the progress dialog whether the query
        /// returns or throws.
        /// </summary>
        private async Task<List<Configuration>> GetConfigurations()
        {
            var progress = new ProgressDialogViewModel
            {
                Message = "Gathering hardware data...",
                Caption = "Installation State",
                IsProgressVisible = false,
            };
            await _systemInstances.DialogService.ShowProgressDialogAsync(progress);
            try
            {
                return await _systemInstances.UpdateManager.GetCurrentConfiguration();
            }
            finally
            {
                progress.FireCompleted();
            }
        }

        /// <summary>
        /// Blocks on the folder dialog through ResultEx. A chosen folder is assigned through
        /// DefaultProjectPath, so the setter's validation and restart message apply.
        /// </summary>
        private void BrowseNewProjectFolder(object obj)
        {
            var dialog = new FolderBrowserDialogViewModel
            {
                InitialDirectory = DefaultProjectPath
            };

            // Any result other than OK, including Yes, leaves the current path unchanged.
            var dialogResult = _systemInstances.DialogService.ShowFolderBrowserDialogAsync(dialog).ResultEx();
            if (dialogResult != DialogResult.OK)
                return;

            DefaultProjectPath = dialog.SelectedPath;
        }

        private void RestoreDeactivatedDialogs(object obj)
        {
            _systemInstances.DialogService.RestoreDeactivatedDialogs();
        }

        /// <summary>
        /// Refuses to proceed when CheckMultiInstances reports other running instances. Otherwise
        /// it asks for a container file and checks disk space against that file's size. Only when
        /// the space check returns no text does it install the file and start the available update.
        /// </summary>
        private void InstallFromFile(object obj)
        {
            Log.Debug("InstallFromFile(object): void - Entered method.");

            if (!_updateManager.CheckMultiInstances())
            {
                // WaitEx blocks until the warning is dismissed, so the method returns only after
                // the user has seen it.
                _systemInstances.DialogService.ShowMessageDialogAsync(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok).WaitEx();
                return;
            }

            FileDialogViewModel openDialog = new FileDialogViewModel();

            openDialog.Title = Zallevia.ToolSuite.Properties.Resources.Suite_SelectContainerFileToInstallSuiteUpdate;
            DialogResult result = _systemInstances.DialogService.ShowOpenFileDialogAsync(openDialog).ResultEx();

            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                string spaceRequirements = _systemInstances.UpdateManager.CheckSpaceRequirements(new FileInfo(openDialog.FileName).Length);
                // A non-empty string from the space check describes the shortfall and is inserted
                // into the warning text. An empty or whitespace string means there is enough
                // space.
                if (!String.IsNullOrWhiteSpace(spaceRequirements))
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(String.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_DiskSpaceRequirements, spaceRequirements), Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok).ResultEx();
                    return;
                }
                _updateManager.InstallFromFile(openDialog.FileName, false);
                _updateManager.InitiateAvailableUpdate(true);
            }
            Log.Debug("InstallFromFile(object): void - Leaving method.");
        }

        /// <summary>
        /// Applies the chosen proxy mode. For UserDefined it first checks the address, splits the
        /// user name and stores the credential in the Windows credential store under a fixed
        /// target. Then it persists the mode number and asks for a restart.
        /// </summary>
        private void ApplyProxyChanges(object o1)
        {
            if (_selectedProxy.Mode == ProxyMode.UserDefined)
            {
                // RelativeOrAbsolute lets relative strings pass as well, so this rejects only
                // strings that are not URIs of either kind.
                if (!Uri.IsWellFormedUriString(_proxyConnectionString, UriKind.RelativeOrAbsolute))
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync("The given address is invalid!",
                                                                          "Proxy address not valid",
                                                                          DialogIcon.Information,
                                                                          DialogButtons.Ok);
                    return;
                }
                string domain = null;
                string userName = null;
                string[] strArray = this.ProxyUsername?.Split(new[] { '\\' });
                if (strArray != null && strArray.Length == 2)
                {
                    domain = strArray[0];
                    userName = strArray[1];
                }
                else
                {
                    userName = this.ProxyUsername;
                }
                Credential cred = new Credential()
                {
                    Target = "AutomationSuiteProxy"
                };
                // An existing entry is loaded and its user name and password are replaced.
                // Otherwise a new generic credential with enterprise persistence is built. Both
                // paths are written by the single Save call below.
                if (cred.Exists())
                {
                    if (cred.Load())
                    {
                        cred.Username = userName;
                        cred.SecurePassword = Password;
                    }
                }
                else
                {
                    cred = new Credential()
                    {
                        Target = "AutomationSuiteProxy",
                        PersistanceType = PersistanceType.Enterprise,
                        Username = userName,
                        SecurePassword = Password,
                        Description = "Credentials for WelmeTor Proxy",
                        Type = CredentialType.Generic
                    };
                }
                _settingsManager.UserDefinedProxyUri = ProxyConnectionString;
                _settingsManager.UserDefinedProxyDomain = domain;
                cred.Save();
            }
            // Stores the mode as its enum number, so UserDefined is saved as 3.
            _settingsManager.Proxy = (uint)_selectedProxy.Mode;
            _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange, Resources.Suite_ProxyChanged, DialogIcon.Information, DialogButtons.Ok);
        }

        /// <summary>
        /// Only the StartupMode setting is handled. The selection goes through the property setter,
        /// which saves only when the mode really differs.
        /// </summary>
        private void OnSettingChanged(SettingChangedEventArgs eventArgs)
      {
         if (eventArgs.SettingName == "StartupMode")
         {
            SelectedStartupModeItem = StartupModeList.FirstOrDefault(sm => sm.Mode == _settingsManager.StartupMode);
         }
      }


      /// <summary>
      /// Rebuilds the culture, proxy and startup-mode lists from settings. Where a property setter
      /// would save or show a restart dialog, it writes the backing fields directly, so opening the
      /// page changes nothing. The one exception is the Auto proxy fallback below.
      /// </summary>
      public void Init()
      {
         CultureList = new ObservableCollection<CultureInfo>();

         foreach (var item in GetAvailableCultures())
         {
            CultureList.Add(item);
            // Matches by two-letter ISO name, so a stored de-DE matches a listed de culture. The
            // selection becomes the settings culture object itself, not the list item.
            if (item.TwoLetterISOLanguageName.Equals(_settingsManager.Language.TwoLetterISOLanguageName))
               _selectedCulture = _settingsManager.Language;
         }
         
         if (_selectedCulture == null)
         {
            _selectedCulture = _settingsManager.Language;
         }


         ProxyList = new ObservableCollection<SuiteProxyItem>(
                                                              new List<SuiteProxyItem>()
                                                              {
                                                                 new SuiteProxyItem(ProxyMode.Auto),
                                                                 new SuiteProxyItem(ProxyMode.None),
                                                                 new SuiteProxyItem(ProxyMode.System)
                                                              }
         );

         // The UserDefined proxy entry is offered only when debugging is enabled in settings.
         if(_settingsManager.DebugEnable)
         {
            ProxyList.Add(new SuiteProxyItem(ProxyMode.UserDefined));
         }

         // Compares the stored number with each enum value in declaration order: Auto 0, None 1,
         // System 2, UserDefined 3. A stored 3 with debugging off finds no entry and yields null.
         _selectedProxy = ProxyList.FirstOrDefault(info => _settingsManager.Proxy.Equals((uint)info.Mode));

         if (_selectedProxy != null && _selectedProxy.Mode == ProxyMode.UserDefined)
         {
            ProxyConnectionString = _settingsManager.UserDefinedProxyUri;
            IsUserDefinedProxyVisible = true;
         }

         // The fallback goes through the SelectedProxy setter. That setter also writes Auto (0)
         // back to settings and shows the restart message.
         if (_selectedProxy == null)
         {
            ProxyConnectionString = string.Empty;
            IsUserDefinedProxyVisible = false;

            SelectedProxy = ProxyList.First(p => p.Mode.Equals(ProxyMode.Auto));
         }

         StartupModeList = new List<StartupModeItem>
         {
            new StartupModeItem(StartupMode.MainPage),
            new StartupModeItem(StartupMode.LastProject),
            new StartupModeItem(StartupMode.NewProject),
            new StartupModeItem(StartupMode.Scan)
         };

         _selectedStartupModeItem = StartupModeList.FirstOrDefault(sm => sm.Mode == _settingsManager.StartupMode);
         UsageAnalysisSelection = _settingsManager.UsageAnalysis ? Resources.Suite_OptionsUsageAnalysisParticipating : Resources.Suite_OptionsUsageAnalysisNotParticipating;

         DefaultMessageManagerVisibile = _settingsManager.MessageManagerVisibile;
         _debugEnable = _settingsManager.DebugEnable;
         _debugIneffective = !_settingsManager.DebugEffective;

         // Each helper pushes the stored value into its manager only when debugging is effective,
         // and always raises PropertyChanged for its property.
         SetOnlyActiveProducts(_settingsManager.OnlyActiveProducts);
         SetShowHiddenCatalogItems(_settingsManager.ShowHiddenCatalogItems);
         SetOnlySecurePackages(_settingsManager.OnlySecurePackages);
         SetLingerPackages(_settingsManager.LingerPackages);
         SetScanMockup(_settingsManager.ScanMockup);
      }
      

      /// <summary>
      /// Keeps every culture except the invariant one for which a resource set of the Resources
      /// class can be loaded. tryParents is false, so a culture counts only when a set exists for
      /// it directly, not one inherited from a parent culture. Cultures that throw
      /// CultureNotFoundException are skipped.
      /// </summary>
      public static IEnumerable<CultureInfo> GetAvailableCultures()
      {
         var result = new List<CultureInfo>();

         var rm = new ResourceManager(typeof(Resources));

         foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
         {
            try
            {
               if (culture.Equals(CultureInfo.InvariantCulture))
               {
                  continue; //The neutral is the fallback Language, and not to be modified
               }
               if (rm.GetResourceSet(culture, true, false) != null)
               {
                  result.Add(culture);
               }
            }
            catch (CultureNotFoundException)
            {
            }
         }
         return result;
      }


      public ICommand ProjectFolderBrowseCommand { get; }
      public ICommand RestoreDeactivatedDialogsCommand { get; }

      public ICommand StartGlobalDebugTimerCommand {get;}

      public ICommand StopGlobalDebugTimerCommand {get;}

      public string GlobalDebugTimeValue
      {
         get
         {
            // Reads the manager on every get and shows "not yet run" while LastRunTime is null.
            _globalDebugTimerValue = _systemInstances.GlobalDebugTimerManager.LastRunTime?.ToString() ?? "not yet run";
            return _globalDebugTimerValue;
         }
      }
      public bool IsGloablDebugTimerRunning
      {
         get
         {
            // A null IsRunning counts as not running.
            return _systemInstances.GlobalDebugTimerManager.IsRunning.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Raises change events for both timer properties so bindings reread the stopped state and
      /// the latest run time.
      /// </summary>
      private void StopGlobalDebugTimer(object obj)
      {
         _systemInstances.GlobalDebugTimerManager.Stop();
         OnPropertyChanged(nameof(GlobalDebugTimeValue));
         OnPropertyChanged(nameof(IsGloablDebugTimerRunning));

      }

      private void StartGlobalDebugTimer(object obj)
      {
         _systemInstances.GlobalDebugTimerManager.Start();
         OnPropertyChanged(nameof(IsGloablDebugTimerRunning));

      }
      /// <summary>
      /// Forwards any property change of the timer manager as changes of both timer properties,
      /// whatever the property name.
      /// </summary>
      private void GlobalDebugTimerManagerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         OnPropertyChanged(nameof(GlobalDebugTimeValue));
         OnPropertyChanged(nameof(IsGloablDebugTimerRunning));
      }

      /// <summary>
      /// Turning this on registers the focus handler the first time. Turning it off only stops new
      /// adorners, because the handler checks this flag on each event.
      /// </summary>
      public bool MarkKeyboardFocusElement
      {
         get
         {
            return _markKeyboardFocusElement;
         }

         set
         {
            if (value == _markKeyboardFocusElement)
               return;
            _markKeyboardFocusElement = value;
            ChangeMarkKeyboardFocusElement(value);
            OnPropertyChanged(nameof(MarkKeyboardFocusElement));
         }
      }

      /// <summary>
      /// RegisterClassHandler attaches to every UIElement in the process and has no matching
      /// unregister call. That is why the flag allows only one registration and why false does
      /// nothing here.
      /// </summary>
      private void ChangeMarkKeyboardFocusElement(bool enable)
      {
         if (enable)
         {
            if (!_registerGlobalKeyboardFocus)
            {
               EventManager.RegisterClassHandler(
                                                 typeof(UIElement),
                                                 UIElement.PreviewGotKeyboardFocusEvent,
                                                 (KeyboardFocusChangedEventHandler)KeyboardFocusChangedEventHandler
               );
               _registerGlobalKeyboardFocus = true;
            }
         }
      }

      /// <summary>
      /// Runs for preview focus changes on any UIElement. It skips the event when marking is off,
      /// when the source is not a UIElement, or when the element is the one already marked.
      /// </summary>
      private void KeyboardFocusChangedEventHandler(
         object sender,
         KeyboardFocusChangedEventArgs e
      )
      {
         if (!MarkKeyboardFocusElement)
            return;
         if (!(e.OriginalSource is UIElement element))
            return;
         if (element == _lastSourceFocusedElement)
            return;
         _lastSourceFocusedElement = element;
         // Adds the adorner later through the current dispatcher instead of inside the focus event
         // itself.
         Dispatcher.CurrentDispatcher.InvokeAsync(
                                                  () => AddAdorner(element)
         );
      }

      /// <summary>
      /// Draws a DebugSelectionAdorner on the element. It does nothing when no adorner layer is
      /// found above the element, for example without an adorner decorator ancestor.
      /// </summary>
      private void AddAdorner(UIElement element)
      {
         var layer = AdornerLayer.GetAdornerLayer(element);
         if (layer == null)
            return;
         var adorner = new DebugSelectionAdorner(element)
         {
            AdornerLayer = layer
         };
         layer.Add(adorner);
      }

      /// <summary>
      /// Reads and writes PathManager directly. The setter ignores an unchanged value and asks
      /// PathManager to validate, and possibly create, the folder. On failure it shows the returned
      /// error message and keeps the old path. On success it stores the path and asks for a
      /// restart.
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
               return;

            if (!_systemInstances.PathManager.CheckAndCreateProjectPathIsValid(value, out errorMessage))
            {
               _systemInstances.DialogService.ShowMessageDialogAsync(errorMessage, Resources.Suite_DefaultProjectPathChanged, DialogIcon.Warning, DialogButtons.Ok);
               return;
            }

            _systemInstances.PathManager.ProjectDefaultPath = value;
            _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange, Resources.Suite_DefaultProjectPathChanged, DialogIcon.Information, DialogButtons.Ok);
            OnPropertyChanged(nameof(DefaultProjectPath));
         }
      }

      public ObservableCollection<SuiteProxyItem> ProxyList { get; private set; }
      /// <summary>
      /// Persists the new mode immediately and shows the restart message on each change.
      /// IsUserDefinedProxyVisible follows whether the mode is UserDefined. ApplyProxyChanges
      /// writes the same mode again later.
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
               return;
            _selectedProxy = value;
            IsUserDefinedProxyVisible = _selectedProxy.Mode == ProxyMode.UserDefined;
            _settingsManager.Proxy = (uint)_selectedProxy.Mode;
            OnPropertyChanged(nameof(SelectedProxy));
            _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange, Resources.Suite_ProxyChanged, DialogIcon.Information, DialogButtons.Ok);
         }
      }
      public bool IsUserDefinedProxyVisible
      {
         get
         {
            return _isUserDefinedProxyVisible;
         }

         set
         {
            if (Equals(_isUserDefinedProxyVisible, value))
               return;
            _isUserDefinedProxyVisible = value;
            OnPropertyChanged("IsUserDefinedProxyVisible");
         }
      }
      public string ProxyUsername
      {
         get
         {
            return _proxyUsername;
         }

         set
         {
            if (Equals(_proxyUsername, value))
               return;
            _proxyUsername = value;
            OnPropertyChanged(nameof(ProxyUsername));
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
               return;
            _proxyConnectionString = value;
            OnPropertyChanged(nameof(ProxyConnectionString));
         }
      }
      
      /// <summary>
      /// Passed as-is to the credential in ApplyProxyChanges. It raises no change notification.
      /// </summary>
      public SecureString Password { get; set; }

      public ICommand ApplyProxyChangeCommand { get; set; }
      public ICommand InstallFromFileCommand { get; set; }
      public ICommand DisplayStateCommand { get; set; }
      public ICommand ExportStateCommand { get; set; }
      
      /// <summary>
      /// Each read returns a new command whose execution throws a plain Exception.
      /// </summary>
      public ICommand ThrowUnhandledExceptionCommand
      {
         get
         {
            return new RelayCommand(o => { throw (new Exception("Something strange happened here, obviously ;)")); });
         }
      }

      public ICommand TopolinkCommand { get; set; }
      public ICommand TopoLoadCommand { get; set; }
      public ICommand TopoSaveCommand { get; set; }
      public ICommand BrowseToTopolink { get; set; }
      public ICommand ChangeUsageAnalysisCommand { get; set; }

      public ObservableCollection<CultureInfo> CultureList { get; private set; }

      public ObservableCollection<INotification> Notifications { get; }

      public INotification SelectedNotification
      {
         get
         {
            return _selectedNotification;
         }

         set
         {
            if (Equals(value, _selectedNotification))
               return;
            _selectedNotification = value;
            OnPropertyChanged(nameof(SelectedNotification));
         }
      }

      /// <summary>
      /// Saves only the two-letter name, so choosing de-DE stores "de". It saves at once and then
      /// asks for a restart.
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
               return;
            _selectedCulture = value;
            _settingsManager.LanguageName = SelectedCulture.TwoLetterISOLanguageName;
            _settingsManager.Save();
            OnPropertyChanged(nameof(SelectedCulture));
            _systemInstances.DialogService.ShowMessageDialogAsync(Resources.Suite_MessagePleaseRestartAutomationSuiteApplicationToCompleteLanguageChange, Resources.Suite_LanguageChanged, DialogIcon.Information, DialogButtons.Ok);
         }
      }

      public List<StartupModeItem> StartupModeList { get; private set; }

      /// <summary>
      /// Raises PropertyChanged on every assignment, even when the text is unchanged.
      /// </summary>
      public string UsageAnalysisSelection
      {
         get
         {
            return _usageAnalysisSelection;
         }
         set
         {
            _usageAnalysisSelection = value;
            OnPropertyChanged(nameof(UsageAnalysisSelection));
         }
      }
      /// <summary>
      /// Compares by Mode rather than by instance, so an equal mode from another item causes no
      /// save.
      /// </summary>
      public StartupModeItem SelectedStartupModeItem
      {
         get
         {
            return _selectedStartupModeItem;
         }

         set
         {
            if (value.Mode != _selectedStartupModeItem.Mode)
            {
               _selectedStartupModeItem = value;
               _settingsManager.StartupMode = _selectedStartupModeItem.Mode;
               _settingsManager.Save();
               OnPropertyChanged(nameof(SelectedStartupModeItem));
            }
         }
      }

      public ICommand ChangeLanguageCommand { get; }

      private void ExecuteChangeLanguageCommand(object arg)
      {
      }
      
      /// <summary>
      /// Writes to SettingsManager without calling Save.
      /// </summary>
      public bool DefaultMessageManagerVisibile
      {
         get
         {
            return _defaultMessageManagerVisibile;
         }

         set
         {
            if (_defaultMessageManagerVisibile != value)
            {
               _defaultMessageManagerVisibile = value;
               _settingsManager.MessageManagerVisibile = value;
               OnPropertyChanged(nameof(DefaultMessageManagerVisibile));
            }
         }
      }

      public bool DebugEnable
      {
         get
         {
            return _debugEnable;
         }
      }

      /// <summary>
      /// True only when debugging is enabled but not effective. Enabled with not effective gives
      /// true, and disabled gives false whatever the effective flag is.
      /// </summary>
      public bool DebugIneffective
      {
         get
         {
            return _debugIneffective && _debugEnable;
         }
      }

      /// <summary>
      /// Reads and writes SettingsManager directly with no local copy and no Save call, like the
      /// next three toggles.
      /// </summary>
      public bool UpdateNotificationsEnable
      {
         get
         {
            return _settingsManager.UpdateNotificationsEnable;
         }
         set
         {
            if (_settingsManager.UpdateNotificationsEnable == value)
               return;
            _settingsManager.UpdateNotificationsEnable = value;
            OnPropertyChanged(nameof(UpdateNotificationsEnable));
         }
      }

      public bool IsRestoreDialogsEnabled
      {
         get
         {
            return _isRestoreDialogsEnabled;
         }

         set
         {
            if (_isRestoreDialogsEnabled == value)
               return;
            _isRestoreDialogsEnabled = value;
            OnPropertyChanged(nameof(IsRestoreDialogsEnabled));
         }
      }
      public bool NotificationPopupEnable
      {
         get
         {
            return _settingsManager.NotificationPopupEnable;
         }
         set
         {
            if (_settingsManager.NotificationPopupEnable == value)
               return;
            _settingsManager.NotificationPopupEnable = value;
            OnPropertyChanged(nameof(NotificationPopupEnable));
         }
      }
      public bool SameIpAddressNotificationEnable
      {
         get
         {
            return _settingsManager.SameIpAddressNotificationEnable;
         }
         set
         {
            if (_settingsManager.SameIpAddressNotificationEnable == value)
               return;
            _settingsManager.SameIpAddressNotificationEnable = value;
            OnPropertyChanged(nameof(SameIpAddressNotificationEnable));
         }
      }
      /// <summary>
      /// The setter stores the flag and leaves the catalog refresh and change notification to
      /// SetOnlyActiveProducts.
      /// </summary>
      public bool OnlyActiveProducts
      {
         get
         {
            return _settingsManager.OnlyActiveProducts;
         }
         set
         {
            if (_settingsManager.OnlyActiveProducts == value)
               return;
            _settingsManager.OnlyActiveProducts = value;
            SetOnlyActiveProducts(value);
         }
      }

      /// <summary>
      /// When debugging is effective, pushes the flag into the catalog manager, refreshes the
      /// catalog (ignoring its outputs), raises the change and then tells mediator colleagues to
      /// refresh the catalog front end. Otherwise only the change is raised.
      /// </summary>
      private void SetOnlyActiveProducts(bool value)
      {
         if (_settingsManager.DebugEffective)
         {
            _systemInstances.CatalogManager.OnlyActiveProducts = value;
            _systemInstances.CatalogManager.RefreshCatalog(out IEnumerable<SuiteCatalogItem> validCatalogItems, out Core.Managers.Catalog.Catalog completeSuiteSuiteCatalog, true);
         }
         OnPropertyChanged(nameof(OnlyActiveProducts));
         if (_settingsManager.DebugEffective)
            _systemInstances.Mediator.NotifyColleagues("RefreshCatalogFrontEnd", true);
      }
      public bool ShowHiddenCatalogItems
      {
         get
         {
            return _settingsManager.ShowHiddenCatalogItems;
         }
         set
         {
            if (_settingsManager.ShowHiddenCatalogItems == value)
               return;
            _settingsManager.ShowHiddenCatalogItems = value;
            SetShowHiddenCatalogItems(value);
         }
      }
      /// <summary>
      /// Affects the catalog manager only while debugging is effective. Otherwise the value is
      /// saved but not applied.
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
         get
         {
            return _settingsManager.OnlySecurePackages;
         }
         set
         {
            if (_settingsManager.OnlySecurePackages == value)
               return;
            _settingsManager.OnlySecurePackages = value;
            SetOnlySecurePackages(value);
         }
      }
      /// <summary>
      /// Applies the flag to the update manager only while debugging is effective.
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
         get
         {
            return _settingsManager.LingerPackages;
         }
         set
         {
            if (_settingsManager.LingerPackages == value)
               return;
            _settingsManager.LingerPackages = value;
            SetLingerPackages(value);
         }
      }
      /// <summary>
      /// Same gate as the other debug options. Without it, the value is only stored in settings.
      /// </summary>
      private void SetLingerPackages(bool value)
      {
         if (_settingsManager.DebugEffective)
         {
            _systemInstances.UpdateManager.LingerPackages = value;
         }
         OnPropertyChanged(nameof(LingerPackages));
      }
      public string ScanMockup
      {
         get
         {
            return _settingsManager.ScanMockup;
         }
         set
         {
            if (_settingsManager.ScanMockup == value)
               return;
            _settingsManager.ScanMockup = value;
            SetScanMockup(value);
         }
      }
      /// <summary>
      /// Passes the mockup text to the device services manager only while debugging is effective.
      /// </summary>
      private void SetScanMockup(string value)
      {
         if (_settingsManager.DebugEffective)
         {
            _systemInstances.DeviceServicesManager.Mockup = value;
         }
         OnPropertyChanged(nameof(ScanMockup));
      }

      public string CaptionToSend { get; set; }
      public string MessageToSend { get; set; }
      /// <summary>
      /// Parsed as integers by SendDelayedNotificationsAction. The interval is in seconds.
      /// </summary>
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
      /// Sends a test notification with three actions, each showing a message box. It is added to
      /// the service and to the local list, so it can later be deleted by its computed hash.
      /// </summary>
      private void SendNotificationAction(object obj)
      {
         var notification = new SimpleNotification(CaptionToSend, MessageToSend);
         notification.AddNotificationActions(new SimpleNotificationAction("Hello1", () =>
                                                                              System.Windows.MessageBox.Show("Hello1")));
         notification.AddNotificationActions(new SimpleNotificationAction("Hello2", () =>
                                                                              System.Windows.MessageBox.Show("Hello2")));
         notification.AddNotificationActions(new SimpleNotificationAction("Hello3", () =>
                                                                              System.Windows.MessageBox.Show("Hello3")));
         _systemInstances.NotificationService.AddNotification(notification);
         Notifications.Add(notification);
      }

      /// <summary>
      /// Both actions share the label "Hello" and have null callbacks.
      /// </summary>
      private void SendNotificationTwoAction(object obj)
      {
         var notification = new SimpleNotification(CaptionToSend, MessageToSend);
         notification.AddNotificationActions(new SimpleNotificationAction("Hello", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Hello", null));
         _systemInstances.NotificationService.AddNotification(notification);
         Notifications.Add(notification);
      }

      private void SendNotificationThreeAction(object obj)
      {
         var notification = new SimpleNotification(CaptionToSend, MessageToSend);
         notification.AddNotificationActions(new SimpleNotificationAction("Hello", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Two", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Three", null));
         _systemInstances.NotificationService.AddNotification(notification);
         Notifications.Add(notification);
      }

      private void SendNotificationFourAction(object obj)
      {
         var notification = new SimpleNotification(CaptionToSend, MessageToSend);
         notification.AddNotificationActions(new SimpleNotificationAction("Hello", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Two", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Three", null));
         notification.AddNotificationActions(new SimpleNotificationAction("Four", null));
         _systemInstances.NotificationService.AddNotification(notification);
         Notifications.Add(notification);
      }

      /// <summary>
      /// Sends the first notification at once. With an interval of 0 it sends the rest in a loop.
      /// Otherwise a repeating timer sends one every interval seconds. With count 3 and interval 2,
      /// one goes now and the timer fires twice at 2000 ms spacing, after which the counter is 0
      /// and the timer stops.
      /// </summary>
      private void SendDelayedNotificationsAction(object obj)
      {
         // A run is still in progress while the counter is above zero, so the request is ignored.
         if (_numberOfDelayedNotifications > 0)
            return;
         if (!int.TryParse(NumberOfNotificationsToSend, out _numberOfDelayedNotifications) ||
             !int.TryParse(NotificationTimeInterval, out int timeInterval))
         {
            // The reset is needed when the count parses but the interval does not. Without it, the
            // parsed count would stay and block every later run.
            _numberOfDelayedNotifications = 0;
            return;
         }

         // A count of 0 or less, or a negative interval, ends the run with the counter reset. An
         // interval of 0 is allowed.
         if (_numberOfDelayedNotifications <= 0 || timeInterval < 0)
         {
            _numberOfDelayedNotifications = 0;
            return;
         }
         var notification = new SimpleNotification(CaptionToSend, MessageToSend,
                                                   new SimpleNotificationAction("Hello", null));
         _systemInstances.NotificationService.AddNotification(notification);
         Notifications.Add(notification);
         _numberOfDelayedNotifications--;
         // A count of 1 is finished after the immediate notification.
         if (_numberOfDelayedNotifications == 0)
            return;

         if (timeInterval == 0)
         {
            // The counter runs down, so with count 3 the loop labels its actions Hello2 and then
            // Hello1.
            while (_numberOfDelayedNotifications > 0)
            {
               notification = new SimpleNotification(CaptionToSend, MessageToSend,
                                                     new SimpleNotificationAction(
                                                                                  $"Hello{_numberOfDelayedNotifications}",
                                                                                  null));
               _systemInstances.NotificationService.AddNotification(notification);
               Application.Current.Dispatcher.InvokeAsync(() => Notifications.Add(notification));
               _numberOfDelayedNotifications--;
            }

            return;
         }

         // System.Timers.Timer raises Elapsed on thread-pool threads, which is why Timer_Elapsed
         // adds to the collection through the application dispatcher.
         var timer = new Timer(timeInterval * 1000);
         timer.Elapsed += Timer_Elapsed;
         timer.AutoReset = true;
         timer.Start();
      }


      /// <summary>
      /// Runs on a timer thread. It sends one notification, decrements the counter, and stops the
      /// timer once the counter is zero or less.
      /// </summary>
      private void Timer_Elapsed(object sender, ElapsedEventArgs e)
      {
         var notification = new SimpleNotification(CaptionToSend, MessageToSend,
                                                   new SimpleNotificationAction("Hello", null));
         _systemInstances.NotificationService.AddNotification(notification);
         Application.Current.Dispatcher.InvokeAsync(() => Notifications.Add(notification));
         _numberOfDelayedNotifications--;

         if (_numberOfDelayedNotifications <= 0)
         {
            ((Timer)sender).AutoReset = false;
            ((Timer)sender).Stop();
         }
      }

      /// <summary>
      /// Iterates a copy because Remove changes the collection being enumerated. Each entry is
      /// deleted in the service by its computed hash before it leaves the local list.
      /// </summary>
      private void DeleteAllSuiteNotificationsAction(object obj)
      {
         foreach (var notification in Notifications.ToList())
         {
            _systemInstances.NotificationService.DeleteNotification(notification.GetComputedHashCode());

            Notifications.Remove(notification);
         }
      }

      /// <summary>
      /// Does nothing without a selection. Otherwise it deletes the selection by hash in the
      /// service and removes it locally.
      /// </summary>
      private void DeleteSelectedSuiteNotificationAction(object obj)
      {
         if (SelectedNotification == null)
            return;

         _systemInstances.NotificationService.DeleteNotification(SelectedNotification.GetComputedHashCode());

         Notifications.Remove(SelectedNotification);
      }

      /// <summary>
      /// Matches by computed hash string and removes only the first match. Hashes with no local
      /// entry are ignored.
      /// </summary>
      private void OnServiceNotificationDeleted(object sender, string hashCode)
      {
         var notificationToRemove =
            Notifications.FirstOrDefault(n => n.GetComputedHashCode() == hashCode);
         if (notificationToRemove != null)
            Notifications.Remove(notificationToRemove);
      }

      private void DialogServiceOnDeactivatedDialogsChanged(object sender, EventArgs e)
      {
         IsRestoreDialogsEnabled = _systemInstances.DialogService.DeactivatedDialogs.Keys.Count() != 0;
      }

      public bool IsDevDeployActive
      {
         get
         {
            return _updateManager.DevelopmentDeployment;
         }
      }

      /// <summary>
      /// Pairs a startup mode with its display text and automation id. DisplayName maps unknown
      /// modes to the start-page text. AutomationId gives MainPage and unknown modes the same
      /// undefined id.
      /// </summary>
      public class StartupModeItem
      {
         public StartupModeItem(StartupMode mode) { Mode = mode; }
         public StartupMode Mode { get; }

         public string DisplayName
         {
            get
            {
               string name = "undefined";
               switch (Mode)
               {
                  case StartupMode.MainPage:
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
               string automationId;
               switch (Mode)
               {
                  case StartupMode.MainPage:
                     automationId = BackstageAutomationIds.StartupUndefinedId;
                     break;
                  case StartupMode.LastProject:
                     automationId = BackstageAutomationIds.StartupLastProjectId;
                     break;
                  case StartupMode.NewProject:
                     automationId = BackstageAutomationIds.StartupNewProjectId;
                     break;
                  case StartupMode.Scan:
                     automationId = BackstageAutomationIds.StartupScanId;
                     break;
                  default:
                     automationId = BackstageAutomationIds.StartupUndefinedId;
                     break;
               }
               return automationId;
            }
         }
      }


      /// <summary>
      /// Stored in settings as its underlying number. Reordering these members would change the
      /// meaning of saved proxy values.
      /// </summary>
      public enum ProxyMode
      {
         Auto,
         None,
         System,
         UserDefined
      }


      /// <summary>
      /// Pairs a proxy mode with a fixed English display name and an automation id. An unknown mode
      /// shows "undefined" and uses the None automation id.
      /// </summary>
      public class SuiteProxyItem
      {
         public SuiteProxyItem(ProxyMode mode) { Mode = mode; }
         public ProxyMode Mode { get; }
         public string DisplayName
         {
            get
            {
               string name = "undefined";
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
               string automationId;
               switch (Mode)
               {
                  case ProxyMode.None:
                     automationId = BackstageAutomationIds.ProxyNoneId;
                     break;
                  case ProxyMode.Auto:
                     automationId = BackstageAutomationIds.ProxyAutoId;
                     break;
                  case ProxyMode.System:
                     automationId = BackstageAutomationIds.ProxySystemId;
                     break;
                  case ProxyMode.UserDefined:
                     automationId = BackstageAutomationIds.ProxyUserDefinedId;
                     break;
                  default:
                     automationId = BackstageAutomationIds.ProxyNoneId;
                     break;
               }
               return automationId;
            }
         }
      }
   }
}
