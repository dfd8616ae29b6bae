/*
 * Runs the suite's backstage menu. It builds the list of backstage pages once, at construction,
 * and registers them for keyboard navigation. On each operation mode change it enables, disables
 * or removes pages, on the thread that created the object. Showing the backstage picks a default
 * page from the current project's state and refreshes the save pages, and hiding it clears the
 * selection so the next show picks again. CloseProjectProcedure asks whether to save unsaved work
 * before a project closes, and CloseProgram exits from the last page. Panel widths are restored
 * from the settings manager and written back to it.
 */
using System;
using JetBrains.Annotations;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;

using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Managers.OperationMode;

using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Busy;

using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.ViewModels.Backstage.Export;
using Zallevia.ToolSuite.ViewModels.Backstage.Import;
using Zallevia.ToolSuite.ViewModels.Backstage.Options;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.FocusManager;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
  public class ProjectBackstageViewModel : BackstageViewModel, IProjectBackstageViewModel
  {
    /// <summary>
    /// Captured on the thread that constructs the view model, because field initializers run there;
    /// OnOperationModeChanged uses its dispatcher to bring mode changes back onto that thread.
    /// </summary>
    private readonly UIContext _uiContext = UIContext.FromCurrentThread();

    private readonly SystemInstances _systemInstances;

    #region Items

    /// <summary>
    /// Page fields, each assigned once in InitBackstageItems; _openViewModel holds an OpenViewModel
    /// but is typed as its multi-item base so that its SubItems can be searched.
    /// </summary>
    private NewViewModel _newViewModel;
    private MultiItemViewModel _openViewModel;
    private InformationViewModel _informationViewModel;
    private SaveViewModel _saveViewModel;
    private SaveAsViewModel _saveAsViewModel;
    private CloseProjectViewModel _closeProjectViewModel;
    private ImportMultiItemViewModel _importMultiItemViewModel;
    private ExportMultiItemViewModel _exportMultiViewModel;
    private RecentOpenPreviewViewModel _recentOpenPreviewViewModel;
    private CloseProgramViewModel _closeProgramViewModel;
    private OptionsMultiItemViewModel _optionsMultiItemViewModel;
    private RepositoryMultiItemViewModel _repositoryMultiItemViewModel;
    private AboutViewModel _aboutViewModel;
    #endregion

    private readonly IProjectManager _projectManager;
    private readonly IProjectConverterManager _projectConverterManager;
    /// <summary>
    /// Folder shared by the open and save-as pages; CloseProjectProcedure also uses it as the
    /// save-as target and creates it if it is missing.
    /// </summary>
    private readonly Uri _defaultPath;
    private readonly string _projectFileFilter;
    private readonly bool _isFolderBased;
    private readonly IOperationModeManager _operationModeManager;

    private readonly DialogService.IDialogService _dialogService;

    public event Action OnClosing;
    public event Action OnClosed;
    public event Action OnOpened;
    public event Action OnOpening;

    public ProjectBackstageViewModel(
      SystemInstances systemInstances,
      Uri defaultPath,
      string projectFileFilter,
      bool isFolderBased)
    {
      _systemInstances = systemInstances;
      _operationModeManager = _systemInstances.Get<IOperationModeManager>();
      _operationModeManager.OperationModeChanged += OnOperationModeChanged;
      _projectManager = systemInstances.ProjectManager;
      _projectConverterManager = systemInstances.ProjectConverterManager;
      _defaultPath = defaultPath;
      _projectFileFilter = projectFileFilter;
      _dialogService = systemInstances.DialogService;
      _isFolderBased = isFolderBased;
      UseAnimations = false;
      // Runs last because it hands the fields set above to the pages it builds, and it ends by
      // applying the current operation mode.
      InitBackstageItems();
    }

    /// <summary>
    /// Returns true when the caller may go on closing, false to abort. With no project, or nothing
    /// to save, it returns true at once. Otherwise the user picks Save, Don't Save or Cancel.
    /// </summary>
    [UsedImplicitly]
    public async Task<bool> CloseProjectProcedure()
    {
      var project = _projectManager.CurrentProject;
      if (project == null || !_projectManager.IsSaveRequired)
      {
        // Nothing to do
        return true;
      }

      // Busy reasons are folded into constraint flags; while running operations lock the app, the
      // close is refused and the user is told that saving is not possible.
      AppConstraints constraints = BusyExtensions.GetAppConstraints(_systemInstances.BusyService.GetReasons());
      if (constraints.HasFlag(AppConstraints.LockedByRunningOperations))
      {
        await _dialogService.ShowMessageDialogAsync(
          Resources.Suite_LockedByRunningOperations,
          Resources.Suite_SavingNotPossibleCaption,
          DialogIcon.Error,
          DialogButtons.Ok);
        return false;
      }

      bool result = true;
      // A project that CanSave is saved in place through the Save page; any other project is
      // offered a save-as into the default folder.
      if (project.CanSave)
      {
        string caption = Resources.Suite_YouHaveUnsavedChanges;
        string msg = Resources.Suite_WantToSaveYourChangesTo + " \"" + project.Name + "\"?";

        DialogButton[] buttons = new[]
        {
          new DialogButton(Resources.Suite_Save, (int) SaveMode.Save, true),
          new DialogButton(Resources.Suite_DontSave, (int) SaveMode.NoSave),
          new DialogButton(Resources.Suite_Cancel, (int) SaveMode.Cancel, false, true)
        };

        // The dialog returns the SaveMode number of the clicked button; NoSave, or any other value
        // that is neither Save nor Cancel, leaves result true, so the project closes unsaved.
        int saveResult = await _dialogService.ShowMessageDialogAsync(msg, caption, DialogIcon.Error, buttons);

        if (saveResult == (int) SaveMode.Save)
        {
          // The save's own result is returned, so a failed save also stops the close.
          result = await _saveViewModel.SaveAsync();
        }
        else if (saveResult == (int) SaveMode.Cancel)
        {
          result = false;
        }
      }
      else
      {
        string caption = Resources.Suite_YouHaveUnsavedChanges;
        string msg = Resources.Suite_WantToSaveTheCurrentProject;

        DialogButton[] buttons = new[]
        {
          new DialogButton(Resources.Suite_Save, (int) SaveMode.Save, true),
          new DialogButton(Resources.Suite_DontSave, (int) SaveMode.NoSave),
          new DialogButton(Resources.Suite_Cancel, (int) SaveMode.Cancel, false, true)
        };

        int saveResult = await _dialogService.ShowMessageDialogAsync(msg, caption, DialogIcon.Error, buttons);

        if (saveResult == (int) SaveMode.Save)
        {
          // The default folder is created if absent before it goes to the save-as procedure, whose
          // result decides whether closing goes on.
          string projectPath = _defaultPath.LocalPath;
          if (!Directory.Exists(projectPath))
            Directory.CreateDirectory(projectPath);

          result = await ComputerViewModel.SaveAsProcedureAsync(projectPath, _isFolderBased, _projectFileFilter,
            _projectManager, _dialogService );
        }
        else if (saveResult == (int) SaveMode.Cancel)
        {
          result = false;
        }
      }

      return result;
    }


    /// <summary>
    /// Order matters: telemetry, then OnOpening, then the base show, then the default page, then
    /// the save refresh, then OnOpened.
    /// </summary>
    public override void OnShowBackstage()
    {
      _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageOpen);

      OnOpening?.Invoke();

      base.OnShowBackstage();

      // A default page is chosen only when none is selected. A saveable project, or any busy
      // component, gives Information; an unsaveable but dirty project gives Save As; otherwise,
      // and with no project, Open.
      if (SelectedItem == null)
      {
        IProject project = _projectManager.CurrentProject;
        if (project != null)
        {
          if (project.CanSave || _systemInstances.ComponentManager.Busy)
          {
            SelectedItem = _informationViewModel;
          }
          else if (project.IsDirty)
          {
            SelectedItem = _saveAsViewModel;
          }
          else
          {
            SelectedItem = _openViewModel;
          }
        }
        else
        {
          SelectedItem = _openViewModel;
        }
      }
      // Both refreshes are started without being awaited, and ApplyExceptionHandler handles their
      // exceptions, so OnOpened can fire before the enabled state is final.
      _saveViewModel.UpdateEnabledAsync().ApplyExceptionHandler();
      _saveAsViewModel.UpdateEnabledAsync().ApplyExceptionHandler();

      OnOpened?.Invoke();
    }

    public override void OnHideBackstage()
    {
      _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageClose);

      OnClosing?.Invoke();

      base.OnHideBackstage();
      // Clearing the selection makes the next OnShowBackstage choose a default page again.
      SelectedItem = null;

      OnClosed?.Invoke();
    }

    /// <summary>
    /// The order of the Add calls is the order of the pages; IsLastInGroup marks where each group
    /// ends.
    /// </summary>
    private void InitBackstageItems()
    {
      // 1. Group

      _newViewModel = new NewViewModel(_systemInstances, this, _projectManager, _dialogService);
      BackstageItems.Add(_newViewModel);

      _openViewModel = new OpenViewModel(_systemInstances, this, _projectManager, _projectConverterManager, _dialogService, _defaultPath, _projectFileFilter);
      BackstageItems.Add(_openViewModel);

      // Looks for the recent-projects sub-page; if found, its width is restored from settings and
      // each later change is saved by OnRecentProjectsWidthChanged.
      _recentOpenPreviewViewModel = (RecentOpenPreviewViewModel) _openViewModel.SubItems.FirstOrDefault(i => i is RecentOpenPreviewViewModel);
      if (_recentOpenPreviewViewModel != null)
      {
        _recentOpenPreviewViewModel.PropertyChanged += OnRecentProjectsWidthChanged;
        _recentOpenPreviewViewModel.RecentProjectsWidth = _systemInstances.SettingsManager.RecentProjectsBackstageWidth;
      }

      _informationViewModel = new InformationViewModel(_systemInstances, this, _projectManager, _dialogService) {IsLastInGroup = true };
      BackstageItems.Add(_informationViewModel);

      _saveViewModel = new SaveViewModel(_systemInstances, this);
      BackstageItems.Add(_saveViewModel);

      _saveAsViewModel = new SaveAsViewModel(_systemInstances, this, _projectManager, _projectConverterManager, _dialogService, _defaultPath, _projectFileFilter, _isFolderBased) {IsLastInGroup = true };
      BackstageItems.Add(_saveAsViewModel);

      _closeProjectViewModel = new CloseProjectViewModel(_systemInstances, this) { IsLastInGroup = true, AutomationId = BackstageAutomationIds.CloseProjectId };
      BackstageItems.Add(_closeProjectViewModel);

      // 2. Group

      _importMultiItemViewModel = new ImportMultiItemViewModel(_systemInstances, this);
      BackstageItems.Add(_importMultiItemViewModel);

      _exportMultiViewModel = new ExportMultiItemViewModel(_systemInstances, this);
      BackstageItems.Add(_exportMultiViewModel);

      // 3. Group

      ObservableCollection<ToolOptionsViewModel> pluginOptionsViewModels = new ObservableCollection<ToolOptionsViewModel>();

      // One ToolOptionsViewModel is built for each tool GUID the tool option manager reports.
      foreach (ToolOptionsViewModel viewModel in _systemInstances.ToolOptionManager.GetToolGuids().Select(pluginId => new ToolOptionsViewModel(_systemInstances, pluginId)))
      {
        pluginOptionsViewModels.Add(viewModel);
      }

      var optionViewModel = new ToolOptionsListViewModel(_systemInstances, this, pluginOptionsViewModels);

      _repositoryMultiItemViewModel = new RepositoryMultiItemViewModel(_systemInstances, this);
      BackstageItems.Add(_repositoryMultiItemViewModel);
      // Widths of the three repository panels are restored from settings.
      _repositoryMultiItemViewModel.FirmwareRepository.RecentRepositoriesWidth = _systemInstances.SettingsManager.RecentRepositoriesFirmwaresWidth;
      _repositoryMultiItemViewModel.PluginRepository.RecentRepositoriesPluginsWidth = _systemInstances.SettingsManager.RecentRepositoriesPluginsWidth;
      _repositoryMultiItemViewModel.ExtensionRepository.RecentRepositoriesExtensionsWidth = _systemInstances.SettingsManager.RecentRepositoriesExtensionsWidth;
      
      var optionsViewModel = new OptionsViewModel(_systemInstances, this);
      // The options page is registered in the shared instances before it is handed to the
      // multi-item options page.
      _systemInstances.Register(optionsViewModel);
      _optionsMultiItemViewModel = new OptionsMultiItemViewModel(_systemInstances, this, optionsViewModel, optionViewModel);
      BackstageItems.Add(_optionsMultiItemViewModel);

      // Started without being awaited. It adds sub-items to the repository and options pages, so
      // it has to come after both are created.
      InitScanCodesysItemsAsync().ApplyExceptionHandler();

      _aboutViewModel = new AboutViewModel(_systemInstances);
      BackstageItems.Add(_aboutViewModel);

      // 4. Group

      _closeProgramViewModel = new CloseProgramViewModel(this)
      {
        ClickCommand = new Zallevia.Theme.Infrastructure.RelayCommand(CloseProgram)
      };
      BackstageItems.Add(_closeProgramViewModel);
      // Navigation names are registered for the pages in the list at this point, before
      // SetupBackstage may remove the close-project page.
      RegisterNavigationKeys();

      SetupBackstage();

      // Each time the backstage is shown or hidden, focus is recalculated for the suite.
      PropertyChanged += (sender, args) =>
      {
        if (args.PropertyName == nameof(IsBackstageVisible))
        {
          _systemInstances.SuiteContext.RecalculateFocus(true);
        }
      };
    }

    /// <summary>
    /// The scan options page is added at once, when device scanning is available. The CoDeSys
    /// repository and options pages are added only after component initialization, and only when a
    /// CoDeSys instance exists.
    /// </summary>
    private async Task InitScanCodesysItemsAsync()
    {
      if (_systemInstances.ServiceLocator != null)
      {
        if (_systemInstances.DeviceServicesManager.IsDeviceScanAvailable)
        {
          _optionsMultiItemViewModel.SubItems.Add(new ScanOptionsViewModel(_systemInstances));
        }
      }

      // Only after this task finishes can GetCoDeSys say whether CoDeSys is present; a null result
      // adds no CoDeSys pages.
      await _systemInstances.CodesysManager.ComponentManagerInitTask;

      if (_systemInstances.CodesysManager.GetCoDeSys() == null)
      {
        return;
      }

      _repositoryMultiItemViewModel.SubItems.Add(new CoDeSysRepositoriesViewModel(_systemInstances, this));
      _optionsMultiItemViewModel.SubItems.Add(new CoDeSysOptionsViewModel(_systemInstances, this ));
    }

    /// <summary>
    /// Handles the exit page: it hides the CoDeSys main form, blocking until that finishes, hides
    /// the backstage and closes the currently active window; with no active window nothing is
    /// closed.
    /// </summary>
    private void CloseProgram(object obj)
    {
      // Exit
      _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemExit);

      var codesysMainForm = _systemInstances.CodesysManager.MainForm;
      codesysMainForm?.HideAsync().WaitEx();

      IsBackstageVisible = false;

      Window mainWindow = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
      mainWindow?.Close();
    }

    /// <summary>
    /// Cases are tried top to bottom and the first type match wins. Both option types share
    /// "Optionen", the repository types share "Repositories", and unlisted types register under
    /// their class name.
    /// </summary>
    private void RegisterNavigationKeys()
    {
      ISuiteContext suiteContext = _systemInstances.SuiteContext;
      foreach (var backstageItem in BackstageItems)
      {
        switch (backstageItem)
        {
          case NewViewModel _:
            suiteContext.AddViewModel(backstageItem, "New");
            break;
          case OpenViewModel _:
            suiteContext.AddViewModel(backstageItem, "Open");
            break;
          case InformationViewModel _:
            suiteContext.AddViewModel(backstageItem, "Information");
            break;
          case SaveAsViewModel _:
            suiteContext.AddViewModel(backstageItem, "SaveAs");
            break;
          case SaveViewModel _:
            suiteContext.AddViewModel(backstageItem, "Save");
            break;
          case CloseProjectViewModel _:
            suiteContext.AddViewModel(backstageItem, "CloseProject");
            break;
          case OptionsViewModel _:
            suiteContext.AddViewModel(backstageItem, "Optionen");
            break;
          case RepositoryMultiItemViewModel _:
            suiteContext.AddViewModel(backstageItem, "Repositories");
            break;
          case OptionsMultiItemViewModel _:
            suiteContext.AddViewModel(backstageItem, "Optionen");
            break;
          case DeviceToolStatusViewModel _:
          case FunctionToolStatusViewModel _:
          case FirmwareRepositoryViewModel _:
            suiteContext.AddViewModel(backstageItem, "Repositories");
            break;
          case AboutViewModel _:
            suiteContext.AddViewModel(backstageItem, "About");
            break;
          default:
            suiteContext.AddViewModel(backstageItem, backstageItem.GetType().Name );
            break;
        }
      }
    }

    /// <summary>
    /// Every flag starts false, and the operation mode sets some of them true before they are
    /// applied to the pages. Example: OpenProjectOnly enables only Open and Close Program, and
    /// removes the close-project page from the list.
    /// </summary>
    private void SetupBackstage()
    {
      bool canCreateNew = false;
      bool canOpenSaved = false;
      bool canShowInformation = false;
      bool canSave = false;
      bool canShowSaveAs = false;
      bool canCloseProject = false;
      bool canShowImport = false;
      bool canShowRepositories = false;
      bool canShowOptions = false;
      bool canShowAbout = false;
      switch (_operationModeManager.OperationMode)
      {
        case OperationMode.PluginInstallation:
          // Every page is enabled first, but the assignments at the end disable New, Open,
          // Information, Save, Save As and Close Project again, leaving import, export,
          // repositories, options and about; the backstage is also hidden.
          if (BackstageItems != null)
            foreach (var backstageItem in BackstageItems)
              backstageItem.IsEnabled = true;

          canShowImport = true;
          canShowRepositories = true;
          canShowOptions = true;
          canShowAbout = true;
          this.IsBackstageVisible = false;
          break;
        case OperationMode.StartPage:
        case OperationMode.Scan:
        case OperationMode.Project:
        case OperationMode.Full:
        case OperationMode.Import:
          canCreateNew = true;
          canOpenSaved = true;
          canShowInformation = true;
          canSave = true;
          canShowSaveAs = true;
          canCloseProject = true;
          canShowImport = true;
          canShowRepositories = true;
          canShowOptions = true;
          canShowAbout = true;
          break;
        case OperationMode.OpenProjectOnly:
          canOpenSaved = true;
          break;
        case OperationMode.NewProjectOnly:
          canCreateNew = true;
          break;
        case OperationMode.SaveProjectAsOnly:
          canShowSaveAs = true;
          break;
        // Every page is disabled, Close Program included. The early return skips the code below,
        // so the close-project page keeps its place in the list and nothing is re-enabled.
        case OperationMode.ProjectClosing:
          foreach (var backstageItem in BackstageItems)
              backstageItem.IsEnabled = false;
          return;
        // Modes not listed above get close-project, import, export, repositories, options and
        // about.
        default:
          canCloseProject = true;
          canShowImport = true;
          canShowRepositories = true;
          canShowOptions = true;
          canShowAbout = true;
          break;
      }

      // Index 5 is the slot right after New, Open, Information, Save and Save As, so a re-inserted
      // close-project page returns to its original position.
      SetupBackstageItem(_closeProjectViewModel, canCloseProject, 5);
      _closeProjectViewModel.IsEnabled = canCloseProject;
      _closeProgramViewModel.IsEnabled = true;

      _newViewModel.IsEnabled = canCreateNew;
      _openViewModel.IsEnabled = canOpenSaved;
      _informationViewModel.IsEnabled = canShowInformation;

      // The save pages are switched through SetEnabled rather than by setting IsEnabled directly.
      _saveViewModel.SetEnabled(canSave);
      _saveAsViewModel.SetEnabled(canShowSaveAs);

      _importMultiItemViewModel.IsEnabled = canShowImport;
      // Export follows the import flag.
      _exportMultiViewModel.IsEnabled = canShowImport;
      _repositoryMultiItemViewModel.IsEnabled = canShowRepositories;
      _optionsMultiItemViewModel.IsEnabled = canShowOptions;
      _aboutViewModel.IsEnabled = canShowAbout;
    }

    /// <summary>
    /// Repeated calls change nothing: the item is added only when missing and removed only when
    /// present, and a null index appends it at the end.
    /// </summary>
    private void SetupBackstageItem(BackstageItemViewModel item, bool isVisible, int? index)
    {
      if (isVisible)
      {
        if (BackstageItems.Contains(item) == false)
        {
          if (index != null)
            BackstageItems.Insert(index.Value, item);
          else
            BackstageItems.Add(item);
        }
      }
      else
      {
        if (BackstageItems.Contains(item))
        {
          BackstageItems.Remove(item);
        }
      }
    }

    private void OnRecentProjectsWidthChanged(object sender, PropertyChangedEventArgs e)
    {
      // Other property changes on the sub-page are ignored.
      if (e.PropertyName != nameof(RecentOpenPreviewViewModel.RecentProjectsWidth)) return;

      if (_recentOpenPreviewViewModel != null)
      {
        _systemInstances.SettingsManager.RecentProjectsBackstageWidth = _recentOpenPreviewViewModel.RecentProjectsWidth;
      }
    }

    private void OnOperationModeChanged(OperationModeChangedEventArgs eventArgs)
    {
      // A change raised on another thread is passed to the UI dispatcher with Invoke, which blocks
      // the raising thread until SetupBackstage has run there.
      if (!_uiContext.Dispatcher.CheckAccess())
      {
        _uiContext.Dispatcher.Invoke(new Action<OperationModeChangedEventArgs>(OnOperationModeChanged), eventArgs);
        return;
      }

      SetupBackstage();
    }
  }
}
