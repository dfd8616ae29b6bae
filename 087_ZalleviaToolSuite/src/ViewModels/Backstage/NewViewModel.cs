/*
 * Backs the backstage "New" item. Clicking it runs the backstage's close-project procedure, and if
 * the close goes ahead it creates an empty project and hides the backstage. The item is enabled
 * only while the busy service reports not busy, and its PropertyChanged event keeps that state
 * current. A lock-guarded flag drops repeated clicks while a creation is still in progress.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;

using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Converters;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Extensibility.UI.Backstage;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Busy;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.Telemetry;


namespace Zallevia.ToolSuite.ViewModels.Backstage {

	public class NewViewModel : BackstageItemViewModel {
		private readonly IProjectBackstageViewModel _projectBackstageViewModel;
		private readonly SystemInstances _systemInstances;
		/// <summary>
		/// Guards only the check-and-set of _isCreatingNewProject; the reset in the finally block
		/// happens outside the lock.
		/// </summary>
		private readonly object _newProjectLock = new object();
		private ICommand _newEmptyProjectCommand;
		private bool _isCreatingNewProject;
		private IBusyService _busyService;


		public NewViewModel(
			SystemInstances systemInstances,
			IProjectBackstageViewModel projectBackstageViewModel,
			IProjectManager projectManager,
			IDialogService dialogService) {

			DialogService = dialogService;
			_projectBackstageViewModel = projectBackstageViewModel;
			_systemInstances = systemInstances;
			BackstageViewModel = projectBackstageViewModel;
			ProjectManager = projectManager;
			Caption = Resources.Suite_New;
			Icon = ControlIcons.GetIcon("file-empty2");
			AutomationId = "579EEF72-9CF4-4C84-B2C4-C1B78D6BB929";

			_busyService = systemInstances.BusyService;
			// Sets the initial state here, because the handler below reacts only to later changes.
			IsEnabled = !_busyService.IsBusy;
			_busyService.PropertyChanged += BusyServiceOnPropertyChanged;

			// The cast works because the getter always creates a RelayCommand. Reading the
			// property here also creates the command up front.
			ClickCommand = (RelayCommand)NewEmptyProjectCommand;
		}

		public IDialogService DialogService { get; }

		public IProjectManager ProjectManager { get; }

		public ICommand NewEmptyProjectCommand {
			get {
				// Created once and cached. Each execution's task goes to ApplyExceptionHandler.
				return _newEmptyProjectCommand ?? (_newEmptyProjectCommand = new RelayCommand(
																					 arg => ExecuteNewEmptyProjectCommandAsync().ApplyExceptionHandler()));
			}
		}


		private async Task ExecuteNewEmptyProjectCommandAsync() {
			lock (_newProjectLock) {
				// A second click while the first is still awaiting returns at once and does
				// nothing.
				if (_isCreatingNewProject) {
					return;
				}
				_isCreatingNewProject = true;
			}

			ProgressDialogViewModel closeProgress = new ProgressDialogViewModel {
				Caption = Resources.Suite_ClosingProject,
			};
			// The progress dialog is closed and the flag reset even if closing the project throws;
			// a refused close leaves the current project open.
			try {
				await DialogService.ShowProgressDialogAsync(closeProgress);
				if (await _projectBackstageViewModel.CloseProjectProcedure()) {
					ProjectManager.CreateNewCurrentProject();
					BackstageViewModel.IsBackstageVisible = false;
				}
			} finally {
				_isCreatingNewProject = false;
				closeProgress.FireCompleted();
			}
		}

		public override void OnNavigateToItem() {
			_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemNew);

			base.OnNavigateToItem();
		}

		/// <summary>
		/// Any property change on the busy service re-reads IsBusy, not only a change to IsBusy
		/// itself.
		/// </summary>
		private void BusyServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			IsEnabled = !_busyService.IsBusy;
		}
	}
}
