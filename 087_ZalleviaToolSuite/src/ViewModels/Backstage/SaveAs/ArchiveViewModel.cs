/*
 * Backstage item that saves the current project as an archive file. On each navigation it copies
 * the project's description into the editable Description and refreshes the archive options. The
 * save command asks for a target with a save-file dialog and asks its own overwrite question.
 * While a progress dialog is shown, it swaps the edited description into the project for the
 * duration of ArchiveAsProjectAsync and then puts it back. The constructor subscribes to the
 * project manager's ProjectArchiving event, so each archive run raised there also calls the base
 * class's ArchiveCodesysAsync with the target URI.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using log4net;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Threading;
using Resources = Zallevia.ToolSuite.Properties.Resources;
using Zallevia.ToolSuite.ViewModels.Backstage.Export;
using Action = System.Action;

namespace Zallevia.ToolSuite.ViewModels.Backstage.SaveAs
{
    public class ArchiveViewModel : CodesysArchiveViewModelBase
    {
        /// <summary>
        /// Save-dialog filter that offers only *.fsz files.
        /// </summary>
        private const string ArchiveFileFilter = "WelmeTor|*.fsz";
        private static readonly ILog Log = LogManager.GetLogger(nameof(ArchiveViewModel));
        private readonly IProjectManager _projectManager;
        private readonly SystemInstances _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly ICodesysManager _codesysManager;
        private string _description;
        private bool _isEditable;
        
        public ArchiveViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
                : base(systemInstances, backstageViewModel)
        {
            BackstageViewModel = backstageViewModel;
            _systemInstances = systemInstances;
            _projectManager = systemInstances.ProjectManager;
            _dialogService = systemInstances.DialogService;
            _codesysManager = systemInstances.CodesysManager;
            Caption = Caption = Resources.Suite_Archive;
            AutomationId = BackstageAutomationIds.ExportProjectArchiveId;
            IsEditable = true;
            // Routes the project manager's archiving notification to ArchiveCodesysAsync with the
            // archive's target URI.
            _projectManager.ProjectArchiving.AddHandler(ProjectManagerOnProjectArchiving);
            // Command availability comes from CanExecuteSaveArchive; SaveArchiveAsync does the
            // work.
            SaveArchiveCommand = new AsyncRelayCommand(SaveArchiveAsync, CanExecuteSaveArchive);
        }

        public ICommand SaveArchiveCommand { get; }
        
        public bool IsEditable
        {
            get { return _isEditable; }

            set
            {
                if (_isEditable == value)
                    return;
                _isEditable = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                    return;
                _description = value;
                OnPropertyChanged();
            }
        }
        
        public override void OnNavigateToItem()
        {
            base.OnNavigateToItem();
            // Reloads the text from the project on every visit, so an edit left from an earlier
            // visit without archiving is discarded.
            Description = _systemInstances.ProjectManager.CurrentProject.Description;
            // Runs without being awaited; failures go to the shared exception handler instead of
            // the caller.
            RefreshArchiveOptionsViewAsync().ApplyExceptionHandler();
        }

        private async Task SaveArchiveAsync(object arg)
        {
            // The backstage closes only when archiving finished; cancelling or a failure leaves it
            // open.
            if (await ArchiveAsProcedureAsync())
            {
                BackstageViewModel.IsBackstageVisible = false;
            }
        }

        /// <summary>
        /// Needs a current project. Without a CODESYS instance saving is always allowed; with one,
        /// it waits until IsCodesysLoading is false.
        /// </summary>
        private bool CanExecuteSaveArchive()
        {
            if (_projectManager.CurrentProject == null)
            {
                return false;
            }

            if (_codesysManager.GetCoDeSys() == null)
            {
                return true;
            }

            return !IsCodesysLoading;
        }

        public async Task<bool> ArchiveAsProcedureAsync()
        {
            // The dialog's own overwrite prompt is off because the method asks below with its own
            // message text.
            var bfd = new FileDialogViewModel()
            {
                AddExtension = true,
                Filter = ArchiveFileFilter,
                Title = Core.Properties.Resources.SuiteCore_SaveAs,
                CheckFileExists = false,
                FileName = _projectManager.CurrentProject.Name,
                OverwritePrompt = false
            };

            var result = await _dialogService.ShowSaveFileDialogAsync(bfd);
            var targetFileName = bfd.FileName;

            // The overwrite question is asked only when the dialog was confirmed and the chosen
            // name exists.
            if (result == DialogResult.Ok && File.Exists(targetFileName))            
            {
                // A dialog result of 1 is treated as Cancel and aborts the archive without
                // touching the project.
                if (await _dialogService.ShowMessageDialogAsync(
                            string.Format(Resources.Suite_ArchiveFileAlreadyExistsMessage,
                                 Path.GetFileName(targetFileName),
                                 Path.GetDirectoryName(targetFileName)),
                            Resources.Suite_ProjectFileAlreadyExistsMessageCaption,
                            DialogIcon.Question,
                            DialogButtons.OkCancel) == 1)
                {
                    // cancel archiving
                    return false;
                }
            }

            // Any result other than Ok, including a closed dialog, ends at return false with
            // nothing written.
            if (result == DialogResult.Ok)            
            {
                var dlg = new ProgressDialogViewModel()
                {
                    Caption = Core.Properties.Resources.SuiteCore_PleaseWait
                };
                // The progress dialog is completed in the outer finally. On failure this happens
                // only after the awaited error message has been dismissed.
                await _dialogService.ShowProgressDialogAsync(dlg);
                try
                {
                    // The edited Description goes into the archive, and the inner finally restores
                    // the project's own text whether or not archiving succeeds.
                    string tmp = _projectManager.CurrentProject.Description;
                    _projectManager.CurrentProject.Description = Description;
                    try
                    {
                        // A null file name throws InvalidOperationException here; the catch below
                        // reports it like any archive failure.
                        await _projectManager.ArchiveAsProjectAsync(new System.Uri(targetFileName ?? throw new InvalidOperationException()), true);
                    }
                    finally
                    {
                        _projectManager.CurrentProject.Description = tmp;
                    }
                }
                catch (Exception ex)
                {                    
                    // On failure the project's own description has already been put back.
                    Log.Error(ex.Message);
                    await _dialogService.ShowMessageDialogAsync(ex.Message, Resources.Suite_ArchiveFailed, DialogIcon.Warning, DialogButtons.Ok);
                    return false;
                }
                finally
                {
                    dlg.FireCompleted();
                }
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Returns the CODESYS archive task, so the project manager can await it as part of
        /// archiving.
        /// </summary>
        private Task ProjectManagerOnProjectArchiving(object sender, System.Uri e)
        {
            return ArchiveCodesysAsync(e);
        }
    }
}
