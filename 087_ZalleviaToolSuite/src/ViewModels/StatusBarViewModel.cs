/*
 * Feeds the status bar with the project title and dirty marker, the selected or navigated plugin
 * context, the cyclic diagnosis state, CODESYS init progress and a feedback link. The constructor
 * subscribes to project, navigation, selection and CODESYS events, and Dispose(bool) removes those
 * subscriptions and the scan service one, so an instance keeps reacting to events until it is
 * disposed. Selection and navigation changes both reset CurrentContext and repoint the shared
 * ToolStatusBarViewModel at a component, so whichever event fired last decides what is shown.
 * Diagnosis and feedback link setup run as fire-and-forget tasks, started only when a scan service
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Connection.Contract.Scan;
using Zallevia.DeviceServices.View;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.CloudConnection;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.Theme.Infrastructure;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.CodeSys;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using IsDirtyChangedEventArgs = Zallevia.ProjectModel.Core.IsDirtyChangedEventArgs;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// Derived values such as ProjectTitle and the Visibility properties have no backing field, so
    /// whatever changes their source must also raise change notification for the dependent names,
    /// as the setters and handlers below do.
    /// </summary>
    public class StatusBarViewModel : BindableBase, IDisposable
    {
        #region Properties

        #region View Model Properties

        public ToolStatusBarViewModel CurrentToolStatusBarService
        {
            get => _currentToolStatusBarService;
            set
            {
                _currentToolStatusBarService = value;
                OnPropertyChanged();
            }
        }

        private void SelectionManagerOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetWorkSpaceViewModelContext();
        }

        /// <summary>
        /// Clears the context, pre-release marker and tool component first, then fills context and
        /// component only when the selection manager yields a single TopologyComponentViewModel;
        /// any other selection leaves them blank.
        /// </summary>
        private void SetWorkSpaceViewModelContext()
        {
            CurrentContext = string.Empty;
            PluginPreRelease = string.Empty;
            if (_currentToolStatusBarService != null)
            {
                CurrentToolStatusBarService.SuiteComponent = null;
            }

            if (SelectionManager.Instance.TryGetSingleSelectedItem(out TopologyComponentViewModel topologyViewModelel))
            {
                CurrentContext = topologyViewModelel.Name;
                CurrentToolStatusBarService.SuiteComponent = topologyViewModelel.Component;
            }
        }

        /// <summary>
        /// Shows the current project title in the status bar
        /// </summary>
        public string ProjectTitle
        {
            get
            {
                // Built on every read: a project named "Line1" with unsaved changes gives
                // "Line1*", and no project gives an empty string, which also collapses
                // ProjectTitleVisibility.
                string title = "";
                if (_systemInstances.ProjectManager.CurrentProject != null)
                {
                    title += _systemInstances.ProjectManager.CurrentProject.Name;
                    if(_systemInstances.ProjectManager.CurrentProject.IsDirty)
                    {
                        title += "*";
                    }
                }

                return title;
            }
        }

        public Visibility ProjectTitleVisibility => !string.IsNullOrEmpty(ProjectTitle) ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Copies the App version and the Plugin versions to the clipboard
        /// </summary>
        public ICommand TextToClipboard { get; set; }

        private static StringBuilder AppendMany(StringBuilder sb, IEnumerable<string> strings)
        {
            foreach (var str in strings)
                sb.Append(str);

            return sb;
        }

        private void CopyAppVersionToClipboard(object text)
        {
            var clipboardManager = new SDK.Clipboard.ClipboardManager();

            var toolManager = _systemInstances.ToolManager;
            // Embedded tools are left out of the installed lists; each entry is an indented "Id,
            // Version" line ending in a newline, ready to be appended as is.
            var installedPlugins = toolManager.DeviceToolTokens
                .Where(t => !t.IsEmbedded)
                .Select(t => "    " + t.Manifest.Id + ", " + t.Manifest.Version + "\n")
                .ToArray();
            var installedWorkers = toolManager.FunctionToolTokens
                .Where(t => !t.IsEmbedded)
                .Select(t => "    " + t.Manifest.Id + ", " + t.Manifest.Version + "\n")
                .ToArray();
            // Running tools are taken from monitors and deduplicated by token; for plugins the
            // number of monitors sharing that token is added, so three monitors of one token give
            // "(3 instance(s))".
            var runningPlugins = toolManager.DeviceToolMonitors
                .Select(m => m.Token)
                .Distinct()
                .Select(t => string.Format("    {0}, {1} ({2} instance(s))\n", t.Manifest.Id, t.Manifest.Version, toolManager.DeviceToolMonitors.Count(m => m.Token == t)))
                .ToArray();
            var runningWorkers = toolManager.FunctionToolMonitors
                .Select(m => m.Token)
                .Distinct()
                .Select(t => "    " +  t.Manifest.Id + ", " + t.Manifest.Version + "\n")
                .ToArray();

            var appVersion = "    " + AppVersion;
            // The informational version is appended only when the executing assembly carries that
            // attribute, after a comma following AppVersion.
            if (Assembly.GetExecutingAssembly()
                    .GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false) is
                AssemblyInformationalVersionAttribute[] { Length: > 0 } attributes)
            {
                appVersion += ", " + attributes[0].InformationalVersion;
            }

            // copy versions text to clipboard
            var sb = new StringBuilder("Application\n");
            sb.Append(appVersion).Append('\n');
            sb.Append("\nInstalled Plugins\n");
            // Each section falls back to a single "    -" line when empty, so every heading is
            // followed by at least one entry.
            sb = installedPlugins.Length > 0 ? AppendMany(sb, installedPlugins) : sb.Append("    -\n");
            sb.Append("\nInstalled Extensions\n");
            sb = installedWorkers.Length > 0 ? AppendMany(sb, installedWorkers) : sb.Append("    -\n");
            sb.Append("\nRunning Plugins\n");
            sb = runningPlugins.Length > 0 ? AppendMany(sb, runningPlugins) : sb.Append("    -\n");
            sb.Append("\nRunning Extensions\n");
            sb = runningWorkers.Length > 0 ? AppendMany(sb, runningWorkers) : sb.Append("    -\n");
            // The CODESYS section is written only when an install is selected; otherwise the text
            // ends after Running Extensions.
            if (_systemInstances.CodesysManager.SelectedInstallInfo is { } codesysInfo)
            {
                sb.Append("\nCODESYS\n");
                sb.Append("    Location: ").Append(codesysInfo.InstallLocation).Append('\n');
                sb.Append("    Version : ").Append(codesysInfo.DisplayVersion).Append('\n');
                sb.Append("    Profile : ").Append(codesysInfo.DefaultProfile).Append('\n');
            }

            clipboardManager.CopyToClipboard(sb.ToString(), DataFormats.Text);
        }

        public string CurrentContext
        {
            get => _currentContext;
            set
            {
                _currentContext = value;
                // Visibility depends on the text, so both notifications are raised together; focus
                // and pre-release follow the same pairing.
                OnPropertyChanged();
                OnPropertyChanged(nameof(CurrentContextVisibility));
            }
        }

        public Visibility CurrentContextVisibility => !string.IsNullOrEmpty(CurrentContext) ? Visibility.Visible : Visibility.Collapsed;

        public string CurrentFocus
        {
            get => _currentFocus;
            set
            {
                _currentFocus = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CurrentFocusVisibility));
            }
        }

        public Visibility CurrentFocusVisibility => !string.IsNullOrEmpty(CurrentFocus) ? Visibility.Visible : Visibility.Collapsed;

        public string PluginPreRelease
        {
            get => _pluginPreRelease;
            set
            {
                // Equal values return early without raising any notification.
                if (value == _pluginPreRelease) return;
                _pluginPreRelease = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(PluginPreReleaseVisibility));
            }
        }
        public Visibility PluginPreReleaseVisibility => !string.IsNullOrEmpty(PluginPreRelease) ? Visibility.Visible : Visibility.Collapsed;

        public string DiagnoseStatus
        {
            get => _diagnoseStatus;
            set
            {
                if (value == _diagnoseStatus) return;
                _diagnoseStatus = value;
                OnPropertyChanged();
            }
        }

        public bool IsDiagnoseStateVisible
        {
            get => _isDiagnoseStateVisible;
            set
            {
                if (value == _isDiagnoseStateVisible) return;
                _isDiagnoseStateVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Has no setter; CodesysManagerOnInitProgress updates the field and raises the
        /// notification for this name.
        /// </summary>
        public string CodesysInitProgress => _codesysInitProgress;

        #region CloudConnection

        /// <summary>
        /// Read straight from static members; this class raises no change notification for them, so
        /// bindings only see the value at the time they read it.
        /// </summary>
        public string CloudString => SystemInstancesBase.CloudString;

        public string BetaKeyString => Core.SystemInstancesBase.BetaKeyFeatureString;

        /// <summary>
        /// returns the visbility of the cloud string in the status bar
        /// </summary>
        public Visibility CloudStringVisibility =>
            !string.IsNullOrEmpty(CloudString) ? Visibility.Visible : Visibility.Collapsed;

        #endregion

        public string BranchWarning { get; } 

        #endregion

        #endregion

        //Force the constructor to receive an instance of the system base
        public StatusBarViewModel(SystemInstances systemInstances)
        {
            // Every subscription made here is removed in Dispose(bool).
            _systemInstances = systemInstances;
            // Created before any handler is wired because the selection and navigation handlers
            // write its SuiteComponent.
            CurrentToolStatusBarService = new ToolStatusBarViewModel();
            _systemInstances.ProjectManager.ProjectIsDirtyChanged += OnProjectDirtyChanged;
            _systemInstances.ProjectManager.ProjectLoaded.AddHandler(OnProjectLoadedAsync);
            _systemInstances.MainNavigator.SuiteContext.SuiteContextChanged += SuiteContextOnSuiteContextChanged;
            SelectionManager.Instance.SelectionChanged += SelectionManagerOnSelectionChanged;
            _systemInstances.CodesysManager.InitProgress += CodesysManagerOnInitProgress;

            TextToClipboard = new RelayCommand(CopyAppVersionToClipboard);

            ShowFeedbackPageCommand = new RelayCommand(ShowFeedbackPage);

            _scanService = _systemInstances.DeviceServicesManager.DeviceScanService;

            // Without a scan service the constructor stops here, so neither diagnosis nor the
            // feedback link is set up and ShowFeedbackPage finds no URL and does nothing.
            if (_scanService == null)
            {
                return;
            }
            
            // Both tasks are discarded once the exception handler is attached, so the constructor
            // returns before they finish and their results arrive later through property
            // notifications.
            _ = InitCyclicDiagnosisAsync().ApplyExceptionHandler();

            _ = InitFeedbackUrlAsync().ApplyExceptionHandler();
        }

        private async Task InitCyclicDiagnosisAsync()
        {
            // Subscribing before reading the current state keeps a change made in between from
            // being lost; the read result is then applied through the same handler.
            _scanService.CyclicDiagnosisStateChanged += ScanServiceOnCyclicDiagnosisStateChanged;

            // get the state
            CyclicDiagnosisState state = await _scanService.GetCurrentCyclicDiagnosisState().ConfigureAwait(true);

            ScanServiceOnCyclicDiagnosisStateChanged(this, new CyclicDiagnosisStateChangedEventArgs(state));
        }

        private async Task InitFeedbackUrlAsync()
        {
            // ConfigureAwait(true) resumes on the captured context, so the visibility setters
            // below raise their notifications there.
            _feedbackUrlLink = await _systemInstances.TelemetryManager.GetFeedbackUrlAsync().ConfigureAwait(true);

            // Link and separator become visible together and only for a non-empty URL; nothing
            // here hides them again.
            if (!string.IsNullOrEmpty(_feedbackUrlLink))
            {
                IsVisibleFeedbackLink = true;
                IsVisibleSeparator = true;
            }
        }

        /// <summary>
        /// A handler for an asynchronous event that only refreshes the title bindings and returns
        /// an already completed task.
        /// </summary>
        private Task OnProjectLoadedAsync(object sender, bool newProject)
        {
            OnPropertyChanged(nameof(ProjectTitle));
            OnPropertyChanged(nameof(ProjectTitleVisibility));
            return Task.CompletedTask;
        }

        private void CodesysManagerOnInitProgress(object sender, string value)
        {
            _codesysInitProgress = value;
            OnPropertyChanged(nameof(CodesysInitProgress));
        }

        private void OnProjectDirtyChanged(object sender, IsDirtyChangedEventArgs args)
        {
            OnPropertyChanged(nameof(ProjectTitle));
            OnPropertyChanged(nameof(ProjectTitleVisibility));
        }

        private void ScanServiceOnCyclicDiagnosisStateChanged(object sender, CyclicDiagnosisStateChangedEventArgs e)
        {
            _diagnosisState = e.State;
            // Any state other than Disabled or Enabled throws; when this runs from
            // InitCyclicDiagnosisAsync the exception ends that task and goes to its exception
            // handler.
            switch (_diagnosisState)
            {
                case CyclicDiagnosisState.Disabled:
                    DiagnoseStatus = Resources.Suite_StatusBarCyclicDiagnosisDeactivated;
                    break;
                case CyclicDiagnosisState.Enabled:
                    DiagnoseStatus = Resources.Suite_StatusBarCyclicDiagnosisActivated;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Navigation resets every context field, then either describes the navigated plugin
        /// component, producing text like " (&lt;plugin label&gt;: Id V1.2)", or, when there is no
        /// component, decides whether the diagnosis state is shown.
        /// </summary>
        private void SuiteContextOnSuiteContextChanged(object sender, EventArgs e)
        {
            IsDiagnoseStateVisible = false;
            CurrentContext = string.Empty;
            CurrentToolStatusBarService.SuiteComponent = null;
            PluginPreRelease = string.Empty;
            if (_systemInstances.MainNavigator.SuiteContext.Component != null)
            {
                CurrentContext += " (" + Resources.Suite_Plugin + ": ";
                // First throws if no device tool token has the component's ToolGuid, so a
                // navigated component must belong to an installed device tool.
                var token = _systemInstances.ToolManager.DeviceToolTokens.First( token => token.Manifest.ToolGuid == _systemInstances.MainNavigator.SuiteContext.Component.ToolGuid);
                CurrentContext += token.Manifest.Id;
                CurrentContext += " V";
                CurrentContext += token.Manifest.Version;
                CurrentContext += ")";
                // Only the presence of the key marks a pre-release; its value is not read.
                if (token.Manifest.Metadata.ContainsKey("IsPreRelease"))
                {
                    PluginPreRelease = "(Pre-Release)";
                }
                CurrentToolStatusBarService.SuiteComponent = _systemInstances.MainNavigator.SuiteContext.Component;
                return;
            }
            
            // Reached only when no component is set; the diagnosis state shows only for navigation
            // URLs containing "Scanlist", matched case-sensitively.
            if (_systemInstances.MainNavigator.SuiteContext.NavigationUrl.Contains("Scanlist"))
            {
                IsDiagnoseStateVisible = true;
            }
        }


        public string AppVersion => $"{Resources.Suite_WelmeTor} V{Assembly.GetExecutingAssembly().GetName().Version}";

        private readonly SystemInstances _systemInstances;
        private string _currentContext;
        private string _currentFocus;
        private string _pluginPreRelease;
        private string _diagnoseStatus;
        private string _codesysInitProgress;
        private readonly IDeviceScanService _scanService;
        private CyclicDiagnosisState _diagnosisState;
        private bool _isDiagnoseStateVisible;
        private ToolStatusBarViewModel _currentToolStatusBarService;
        private string _feedbackUrlLink;
        private bool _isVisibleFeedbackLink;
        private bool _isVisibleSeparator;

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // free managed resources
                if (_scanService != null)
                {
                    // The scan handler is attached only in InitCyclicDiagnosisAsync, which runs
                    // only when a scan service exists, hence the null check.
                    _scanService.CyclicDiagnosisStateChanged -= ScanServiceOnCyclicDiagnosisStateChanged;
                }
                _systemInstances.ProjectManager.ProjectIsDirtyChanged -= OnProjectDirtyChanged;
                _systemInstances.ProjectManager.ProjectLoaded.RemoveHandler(OnProjectLoadedAsync);
                SelectionManager.Instance.SelectionChanged -= SelectionManagerOnSelectionChanged;
                _systemInstances.MainNavigator.SuiteContext.SuiteContextChanged -= SuiteContextOnSuiteContextChanged;
                _systemInstances.CodesysManager.InitProgress -= CodesysManagerOnInitProgress;
            }
        }

        #endregion

        public bool IsVisibleFeedbackLink
        {
            get => _isVisibleFeedbackLink;
            private set => SetProperty(ref _isVisibleFeedbackLink, value);
        }

        public bool IsVisibleSeparator
        {
            get => _isVisibleSeparator;
            private set => SetProperty(ref _isVisibleSeparator, value);
        }

        public ICommand ShowFeedbackPageCommand { get; }

        /// <summary>
        /// Opens the feedback URL through the shell so its default handler is launched; any failure
        /// to start is swallowed, so the command never throws.
        /// </summary>
        private void ShowFeedbackPage(object o)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_feedbackUrlLink))
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = _feedbackUrlLink,
                        UseShellExecute = true
                    });
                }
            }
            catch
            {
                // catch nothing, the search and start process could be aborted
            }
        }
    }
}
