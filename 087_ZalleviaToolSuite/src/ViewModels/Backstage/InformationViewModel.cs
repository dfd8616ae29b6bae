/*
 * Backs the backstage information item, which shows the current project's metadata through a
 * ProjectInfoViewModel rebuilt on each navigation. That view model is given commands to set or
 * remove the project's preview image. The file also declares two plain data classes, LicenseList
 * and License, holding application names and license text.
 */
using System;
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
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme;
using Zallevia.Theme.Icons;

using System.IO;
using Zallevia.Shortcuts.PlugInSide;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.Telemetry;


namespace Zallevia.ToolSuite.ViewModels.Backstage {
	public class InformationViewModel : BackstageItemViewModel {
		private readonly SystemInstances _systemInstances;
		private ProjectInfoViewModel _projectInfoViewModel;
		private ICommand _useOwnImageCommand;
		private ICommand _removeImageCommand;

		public InformationViewModel(
			SystemInstances systemInstances,
			BackstageViewModel backstageViewModel,
			IProjectManager projectManager,
			IDialogService dialogService) {

			_systemInstances = systemInstances;
			DialogService = dialogService;
			BackstageViewModel = backstageViewModel;
			ProjectManager = projectManager;
			Caption = Resources.Suite_InformationView;
			Icon = ControlIcons.GetIcon("info2");
			AutomationId = "7B3B1894-BE34-4841-8213-0715E0B8BB67";
		}

		public ProjectInfoViewModel ProjectInfoViewModel {
			get { return _projectInfoViewModel; }
			set {
				// Setting the same reference again raises no PropertyChanged.
				if (value == _projectInfoViewModel) {
					return;
				}
				_projectInfoViewModel = value;
				OnPropertyChanged(nameof(ProjectInfoViewModel));
			}
		}

		public IDialogService DialogService { get; }

		public IProjectManager ProjectManager { get; }




		/// <summary>
		/// Records telemetry and then builds a fresh, editable view model. The "as" cast passes
		/// null if the current project does not implement IProjectMetadata. Both commands are
		/// created on first use and reused on later navigations.
		/// </summary>
		public override void OnNavigateToItem() {
			_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemInformation);

			base.OnNavigateToItem();

			ProjectInfoViewModel = new ProjectInfoViewModel(ProjectManager.CurrentProject as IProjectMetadata) {
				IsEditable = true,
				UseOwnImageCommand = _useOwnImageCommand ?? (_useOwnImageCommand = new AsyncRelayCommand(ExecuteUseOwnImageCommandAsync)),
				RemoveImageCommand = _removeImageCommand ?? (_removeImageCommand = new RelayCommand(ExecuteRemoveImageCommandAsync))
			};
		}

		private void ExecuteRemoveImageCommandAsync(object arg) {
			// CurrentProject is dereferenced directly, so this needs a project to be open.
			ProjectManager.CurrentProject.RemovePreviewImage();
		}

		/// <summary>
		/// Lets the user pick an image file, which is opened read-only and handed over together
		/// with its file name. Any exception from opening or setting the image becomes an error
		/// message with a fixed prefix. Cancelling the dialog does nothing.
		/// </summary>
		private async Task ExecuteUseOwnImageCommandAsync(object arg) {
			FileDialogViewModel bfd = new FileDialogViewModel {
				Filter = Resources.Suite_ImageFiles,
				CheckFileExists = true,
			};

			if (await DialogService.ShowOpenFileDialogAsync(bfd) == DialogResult.Ok) {
				string message;
				try {
					using (FileStream fileStream = new FileStream(bfd.FileName, FileMode.Open, FileAccess.Read)) {
						ProjectManager.CurrentProject.SetNewPreviewImage(fileStream, Path.GetFileName(bfd.FileName), true);
						// Returning inside the using block still disposes the stream once
						// SetNewPreviewImage has returned, and it skips the error dialog.
						return;
					}
				} catch (Exception e) {
					message = Resources.Suite_CannotLoadImage + e.Message;
				}
				await DialogService.ShowMessageDialogAsync(message, Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
			}
		}
	}

	public class LicenseList {
		public License[] Licenses { get; set; }
	}

	public class License {
		public string AppName { get; set; }
		public string LicenseInfo { get; set; }
	}
}
