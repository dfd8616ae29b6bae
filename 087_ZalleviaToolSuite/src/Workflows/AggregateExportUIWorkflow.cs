/*
 * Adds dialogs to AggregateExportWorkflow: after the base export it shows a completion message,
 * offers to open the export folder, and reports any exception in an error dialog instead of
 * letting it propagate. Errors raised by the base arrive through HandleError as Ok-only error
 * dialogs. Progress caption updates and finalization both check _progressViewModel for null before
 * using it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.Views.Dialogs;

namespace Zallevia.ToolSuite.Workflows
{
    class AggregateExportUIWorkflow : AggregateExportWorkflow
    {
        protected readonly IDialogService _dialogService;
        protected readonly string _caption;
        private ProgressDialogViewModel _progressViewModel;
        private bool SingleExportFile { get; }
        /// <summary>
        /// Starts as the filename-correction resource text; being protected, subclasses can replace
        /// it.
        /// </summary>
        protected string _correctFileNameMessage;

        public AggregateExportUIWorkflow(IDialogService dialogService, ProjectController projectController, ToolServiceLocator toolServiceLocator, SuiteComponent[] components, string caption, bool singleExportFile)
            : base(projectController, toolServiceLocator, components)
        {
            _dialogService = dialogService;
            _caption = caption;
            SingleExportFile = singleExportFile;
            _correctFileNameMessage = Resources.Suite_Export_FilenameCorrection;
        }

        /// <summary>
        /// Always returns true, even after an exception, and passes CancellationToken.None to the
        /// base, so ct never cancels the export.
        /// </summary>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            try
            {
                await base.MainExecuteAsync(CancellationToken.None);
                var buttons = new List<DialogButton>(DialogButtons.Ok);

                // The folder comes from the single file path when set and from _folder otherwise;
                // the Open Folder button, with result code 100, is added only for a non-blank
                // folder.
                var folder = _filePath != null ? Path.GetDirectoryName(_filePath) : _folder;
                if (!string.IsNullOrWhiteSpace(folder))
                    buttons.Add(new DialogButton(Resources.Suite_OpenFolder, 100));

                var res = await _dialogService.ShowMessageDialogAsync($"{CompletedMessage}", Resources.Suite_ExportFinished, CompletedIcon, buttons.ToArray());
                if (res == 100)
                {
                    // Process.Start with a folder path opens that folder in the system shell.
                    Process.Start(folder);
                }
            }
            catch (Exception e)
            {
                // The caption is formatted with the exception's type name, e.g. IOException, and
                // the body is its message.
                await _dialogService.ShowMessageDialogAsync(e.Message, string.Format(Core.Properties.Resources.SuiteCore_ExceptionOccurred, e.GetType().Name), DialogIcon.Error, DialogButtons.Ok);
            }

            return true;
        }

        protected override Task FinalizeAsync(bool result)
        {
            _progressViewModel?.FireCompleted();

            return base.FinalizeAsync(result);
        }

        protected override void UpdateProgressCaption(SuiteComponent[] components, SuiteComponent currentComponent)
        {
            // _progressViewModel may be unassigned here, as in FinalizeAsync.
            if (_progressViewModel == null)
                return;
            // A single component gets the fixed single-export caption; several get a caption
            // formatted with the current component's name.
            if (components.Length == 1)
            {
                _progressViewModel.Caption = Resources.Suite_ExportSingle;
            }
            else
            {
                _progressViewModel.Caption = string.Format(Resources.Suite_ExportMany, currentComponent.Name);
            }
        }

        protected override Task<int> HandleError(string message, string caption)
        {
            // Returns the dialog's result code from a single Ok button.
            return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);
        }

        private void UpdateProgressMessage(string message)
        {
            _progressViewModel.Message = message;
        }
    }
}
