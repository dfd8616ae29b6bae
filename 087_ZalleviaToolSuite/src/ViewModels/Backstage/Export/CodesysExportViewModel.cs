/*
 * Offers the CODESYS export page of the backstage, where the user chooses between a plain project
 * file and a project archive and enters a description. The export command shows a save dialog,
 * then a progress dialog, and runs one of two save paths chosen by the file filter. One path saves
 * the project as a CODESYS project with the entered description. The other saves the tool project
 * and archives it together with the description. On success the backstage is hidden; on failure
 * the error is logged and shown in a message dialog, and the progress dialog is completed either
 * way.
 */
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SuiteCoreResources = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
	internal class CodesysExportViewModel : CodesysArchiveViewModelBase
	{
		/// <summary>
		/// Besides filtering the save dialog, the chosen filter string later decides which save
		/// path runs, so it is compared by value.
		/// </summary>
		private const string CodesysProjectFilter = "Project files|*.project";
		private const string CodesysArchiveProjectFilter = "Project archives files|*.projectarchive";
		private static readonly ILog Log = LogManager.GetLogger("CodesysExportViewModel");
		private readonly ICodesysManager _codesysManager;
		private readonly IProjectManager _projectManager;
		private readonly IDialogService _dialogService;
		private bool _isEditable;
		private bool _isExportAsCodesysCodesysProjectArchive;
		private string _description;

		public ICommand ExportCodesysProjectCommand { get; }

		public string ExportButtonText
		{
			get
			{
				// The archive wording appears only when the toggle is on and HasProjectPlc accepts
				// the current CODESYS instance; otherwise the plain export text is shown.
				if (IsExportAsCodesysProjectArchive && HasProjectPlc(_codesysManager?.GetCoDeSys()))
				{
					return Resources.Suite_ExportProjectArchive;
				}
				return Resources.Suite_Export;
			}
		}

		public string Info { get; private set; }

		public bool IsEditable
		{
			get
			{
				return _isEditable;
			}
			set
			{
				if (_isEditable == value)
				{
					return;
				}
				_isEditable = value;
				OnPropertyChanged("IsEditable");
			}
		}

		public bool IsExportAsCodesysProjectArchive
		{
			get
			{
				return _isExportAsCodesysCodesysProjectArchive;
			}
			set
			{
				if (_isExportAsCodesysCodesysProjectArchive == value)
				{
					return;
				}
				_isExportAsCodesysCodesysProjectArchive = value;
				OnPropertyChanged("IsExportAsCodesysProjectArchive");
				// ExportButtonText is computed from this flag, so bindings to it are told to
				// re-read as well.
				OnPropertyChanged("ExportButtonText");
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (_description == value)
				{
					return;
				}
				_description = value;
				OnPropertyChanged("Description");
			}
		}

		public CodesysExportViewModel(SystemInstances systemInstances, IBackstageViewModel backstageViewModel)
			: base(systemInstances, backstageViewModel)
		{
			_codesysManager = systemInstances.CodesysManager;
			_dialogService = systemInstances.DialogService;
			_projectManager = systemInstances.ProjectManager;
			base.AutomationId = BackstageAutomationIds.ExportCodesysId;
			base.BackstageViewModel = backstageViewModel;
			base.Caption = "CODESYS";
			Info = Resources.Suite_CodesysExportInfo;
			IsEditable = true;
			// The command's parameter is ignored; the work is done by the parameterless overload
			// below.
			ExportCodesysProjectCommand = new AsyncRelayCommand(ExportCodesysProjectAsync);
		}

		public override void OnNavigateToItem()
		{
			base.OnNavigateToItem();
			// The refresh task is not awaited, so the two notifications below are raised right
			// after it starts, not after it finishes; its exceptions go to ApplyExceptionHandler.
			RefreshArchiveOptionsViewAsync().ApplyExceptionHandler();
			OnPropertyChanged("IsArchiveOptionsAvailable");
			OnPropertyChanged("ExportButtonText");
		}

		private async Task ExportCodesysProjectAsync(object arg)
		{
			// Only a successful export closes the backstage; a cancelled dialog or a failed save
			// leaves it open.
			if (await ExportCodesysProjectAsync())
			{
				base.BackstageViewModel.IsBackstageVisible = false;
			}
		}

		private async Task<bool> ExportCodesysProjectAsync()
		{
			// Archive mode needs both the toggle and available archive options; if either is
			// missing, the plain project filter and title are used even with the toggle on.
			string filter = ((IsExportAsCodesysProjectArchive && IsArchiveOptionsAvailable) ? CodesysArchiveProjectFilter : CodesysProjectFilter);
			string title = ((IsExportAsCodesysProjectArchive && IsArchiveOptionsAvailable) ? Resources.Suite_SaveProjectArchive : Resources.Suite_SaveProject);
			// The file name defaults to the current project name, and CheckFileExists is off
			// because the target is usually a new file.
			FileDialogViewModel fileDialogViewModel = new FileDialogViewModel
			{
				AddExtension = true,
				Filter = filter,
				Title = title,
				CheckFileExists = false,
				FileName = _projectManager.CurrentProject.Name,
				OverwritePrompt = true
			};
			// Any dialog result other than Ok returns false without touching the project.
			if (await _dialogService.ShowSaveFileDialogAsync(fileDialogViewModel) == DialogResult.Ok)
			{
				ProgressDialogViewModel progressDialog = new ProgressDialogViewModel
				{
					Caption = SuiteCoreResources.SuiteCore_PleaseWait
				};
				await _dialogService.ShowProgressDialogAsync(progressDialog);
				Uri uri = new Uri(fileDialogViewModel.FileName);
				try
				{
					// Equality with the plain filter means the non-archive path was chosen at the
					// top of the method.
					if (filter == CodesysProjectFilter)
					{
						string projectDescription = _projectManager.CurrentProject.Description;
						// The entered description is written into the project only for the save
						// and then restored, also when the save throws.
						_projectManager.CurrentProject.Description = Description;
						try
						{
							await _projectManager.SaveAsCodesysProjectAsync(uri);
						}
						finally
						{
							_projectManager.CurrentProject.Description = projectDescription;
						}
					}
					else
					{
						// The tool project is first saved to the chosen path, and that same path
						// is then archived with the project file included and the entered
						// description.
						_projectManager.SaveCodesysToolProject(uri);
						await ArchiveCodesysAsync(uri, includeProjectFile: true, Description);
					}
				}
				catch (Exception ex)
				{
					Log.Error("Failed to export codesys project. Message: " + ex.Message);
					await _dialogService.ShowMessageDialogAsync(ex.Message, Resources.Suite_ExportFailed, DialogIcon.Error, DialogButtons.Ok);
					// Returning here still runs the finally block, so the progress dialog is
					// completed on failure too.
					return false;
				}
				finally
				{
					// Runs on both success and failure, so the progress dialog shown above is
					// always completed.
					progressDialog.FireCompleted();
				}
				return true;
			}
			return false;
		}
	}
}
