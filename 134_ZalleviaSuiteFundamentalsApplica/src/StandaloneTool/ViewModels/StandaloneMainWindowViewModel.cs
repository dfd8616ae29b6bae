/*
 * Backs the standalone main window: it holds the window title, an upper-case tool name and the
 * fixed tabs the window shows. The bootstrapper calls InitializeAsync once after the main tool
 * exists. That call upgrades user settings, ties the title to project events and builds the
 * ToolViewModel. It also registers a dialog service and a navigation service on the main tool's
 * host, then adds a home tab and, when a scan service exists, a scan tab. The window calls
 * OnClosing to let the backstage close the project, and Dispose saves the settings and disposes
 * the tab contents and the backstage.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using log4net;
using Zallevia.Connection.Contract.Scan;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.CustomWindow.TabViewModels;
using Zallevia.DeviceServices.View.ViewModels;
using Zallevia.DialogService;
using Zallevia.Plugin.Hosting.Portable.Extension;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.ViewModels;
using Zallevia.SuiteFundamentals.Logic;
using Zallevia.SuiteFundamentals.Logic.NavigationService;
using Zallevia.SuiteFundamentals.Presentation.DialogService;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.Theme.Icons;

namespace Zallevia.SuiteFundamentals.Application.StandaloneTool.ViewModels
{
    public class StandaloneMainWindowViewModel : INotifyPropertyChanged, IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StandaloneMainWindowViewModel));

        private readonly IDialogService _dialogService;
        /// <summary>
        /// Stays null until InitializeAsync assigns it. SetWindowTitle dereferences it, which is
        /// why the project events are subscribed only after the assignment.
        /// </summary>
        private SuiteObjects _suiteObjects;
        private ToolObjects _mainToolObjects;
        private string _windowTitle;
        private string _toolName;

        public ObservableCollection<ITabViewModel> FixedTabsViewModels { get; } = new ObservableCollection<ITabViewModel>();

        public StandaloneMainWindowViewModel(IDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        ~StandaloneMainWindowViewModel()
        {
            Dispose(false);
        }

        public ProjectBackstageViewModel BackstageViewModel { get; set; }

        /// <summary>
        /// The setters of this and ToolName raise PropertyChanged only when the value actually
        /// changes.
        /// </summary>
        public string WindowTitle
        {
            get { return this._windowTitle; }
            set
            {
                if (value == this._windowTitle)
                {
                    return;
                }
                this._windowTitle = value;
                OnPropertyChanged("WindowTitle");
            }
        }

        public string ToolName
        {
            get { return this._toolName; }
            set
            {
                if (value == this._toolName)
                {
                    return;
                }
                this._toolName = value;
                OnPropertyChanged("ToolName");
            }
        }

        public async Task InitializeAsync(SuiteObjects suiteObjects, string applicationName, ToolObjects mainToolObjects, ProjectBackstageViewModel backstageViewModel)
        {
            try
            {
                // UpgradeSettings defaults to True, so on the first run with a fresh user settings
                // store, Upgrade copies values from the previous application version. The flag is
                // then cleared and saved so this happens only once.
                if (Properties.Settings.Default.UpgradeSettings)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeSettings = false;
                    Properties.Settings.Default.Save();
                }
            }
            catch (System.Configuration.ConfigurationErrorsException exception)
            {
                _logger.Error("User settings could not be upgraded:", exception);
            }

            BackstageViewModel = backstageViewModel;
            _mainToolObjects = mainToolObjects;
            _suiteObjects = suiteObjects;
            // Culture-sensitive upper-casing, e.g. "MyTool" becomes "MYTOOL". applicationName must
            // not be null, which the bootstrapper checks.
            ToolName = applicationName.ToUpper();
            // Sets the title once now and then again whenever the dirty flag changes or a project
            // is opened.
            SetWindowTitle(null, null);
            _suiteObjects.ProjectController.IsDirtyChanged += SetWindowTitle;
            _suiteObjects.ProjectController.ProjectOpened += SetWindowTitle;
            // EngineeringData is attached before the ToolViewModel is built, because that view
            // model receives the same ToolObjects.
            _mainToolObjects.EngineeringData = new EngineeringData(_mainToolObjects.Tool);
            var toolViewModel = new ToolViewModel(_mainToolObjects, _suiteObjects, _dialogService, null);
            await toolViewModel.InitializeAsync();

            // Created after toolViewModel is initialized so that this dialog service carries both
            // the tool objects and the ready view model.
            var hostDialogService = new HostDialogService(_dialogService)
            {
                ToolObjects = _mainToolObjects,
                ToolViewModel = toolViewModel
            };
            _mainToolObjects.Host.RegisterHostService(hostDialogService);

            // Navigation requests on the main tool's host are routed to toolViewModel as the local
            // navigator.
            var hostNavigationManager = new HostNavigationService { LocalNavigator = toolViewModel };
            _mainToolObjects.Host.RegisterHostService(hostNavigationManager);

            // The home tab is always added first; a scan tab follows only when a scan service is
            // found.
            FixedTabsViewModels.Add(new TabViewModel { Icon = ControlIcons.GetIcon("home_24px"), Content = toolViewModel });

            // The null-conditional chain turns a null result, an empty list or a null first entry
            // into a null service, and the scan tab is then skipped.
            var scanService = (await _suiteObjects.ToolServiceLocator.GetServicesAsync< IDeviceScanService>())?.FirstOrDefault()?.Service;
            if (scanService != null)
            {
                var globalScanViewModel = new GlobalScanViewModel(scanService);
                FixedTabsViewModels.Add(new TabViewModel { Icon = ControlIcons.GetIcon("scan_24px"), Content = globalScanViewModel });
            }
        }

        /// <summary>
        /// BackstageViewModel must have been set by InitializeAsync. A false result from
        /// CloseProjectProcedure sets Cancel, which keeps the window open.
        /// </summary>
        public void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (e == null) throw new ArgumentNullException(nameof(e));
            var result = BackstageViewModel.CloseProjectProcedure().ResultEx();
            e.Cancel = !result;
        }

        public async void OpenHelp()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Settings are saved on both paths, including the finalizer path. Only the disposing path
        /// disposes the tab contents that implement IDisposable and the backstage.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Properties.Settings.Default.Save();
            if (disposing)
            {
                if (FixedTabsViewModels != null)
                {
                    foreach (ITabViewModel tabViewModel in FixedTabsViewModels)
                    {
                        (tabViewModel.Content as IDisposable)?.Dispose();
                    }
                }

                BackstageViewModel?.Dispose();
                BackstageViewModel = null;
            }
        }

        /// <summary>
        /// Sender and arguments are ignored. The update is queued with InvokeAsync, so the title is
        /// read and set on the application dispatcher's thread.
        /// </summary>
        private void SetWindowTitle(object sender, EventArgs eventArgs)
        {
            System.Windows.Application.Current.Dispatcher.InvokeAsync(() =>
            {
                // Example: a project named "Plant" with unsaved changes gives the title "Plant *",
                // and "Plant" once it is no longer dirty.
                string dirtySymbol = _suiteObjects.ProjectController.CurrentProject.IsDirty ? " *" : string.Empty;
                WindowTitle = $"{this._suiteObjects.ProjectController.CurrentProject.Name}{dirtySymbol}";
            });
        }
    }
}
