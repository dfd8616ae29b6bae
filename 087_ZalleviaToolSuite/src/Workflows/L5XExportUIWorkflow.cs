using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Properties;
using System.Diagnostics;
using System.IO;
using Zallevia.ToolSuite.ViewModels.Backstage;

namespace Zallevia.ToolSuite.Workflows
{
    /// <summary>
    /// Export workflow that adds UI: error dialogs, a completion summary, and an option to open the
    /// target folder.
    /// </summary>
    internal class L5XExportUIWorkflow : L5XExportWorkflow
    {
        #region protected fields and properties.
        /// <summary>
        /// holds the dialog service instance.
        /// </summary>
        protected readonly IDialogService _dialogService;

        /// <summary>
        /// hold the caption to be displayed.
        /// </summary>
        protected readonly string _caption;

        /// <summary>
        /// hold the progress view model.
        /// </summary>
        private ProgressDialogViewModel _progressViewModel;

        /// <summary>
        /// hold the filename correction message
        /// </summary>
        protected string _correctFileNameMessage;

        /// <summary>
        /// Initializes the l5X export ui workflow
        /// </summary>
        /// <param name="dialogService">instance of dialog service</param>
        /// <param name="projectController">project controller instance</param>
        /// <param name="toolServiceLocator">tool service locator instance</param>
        /// <param name="components">components to be exported</param>
        /// <param name="caption">Caption of the save dialog to show</param>
        /// <param name="singleExportFile">true if single export file else false</param>
        public L5XExportUIWorkflow(IDialogService dialogService, ProjectController projectController, ToolServiceLocator toolServiceLocator, SuiteComponent[] components, string caption, bool singleExportFile) : base(projectController, toolServiceLocator, components, null, null, null)
        {
            _dialogService = dialogService;
            _caption = caption;
            SingleExportFile = singleExportFile;
            _correctFileNameMessage = Resources.Suite_L5XExport_FilenameCorrection;
        }

        /// <summary>
        /// To get the flag to indicate the single export file handing
        /// </summary>
        private bool SingleExportFile { get; }

        #endregion

        #region Protected methods.
        /// <summary>
        /// Runs the l5x export workflow by internally base class method call and shows the export result.
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns></returns>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            try
            {
                // The base export runs with no cancellation, so the token passed in is ignored.
                await base.MainExecuteAsync(CancellationToken.None);

                var additionalButtons = new List<DialogButton>(DialogButtons.Ok);

                // A single output file gives its directory; otherwise the export folder is used.
                var folder = _filePath != null ? Path.GetDirectoryName(_filePath) : _folder;
                // The open folder button is only offered when there is a folder to open.
                if (!string.IsNullOrWhiteSpace(folder))
                {
                    additionalButtons.Add(new DialogButton(Resources.Suite_OpenFolder, 100));
                }

                var dialogResult = await _dialogService.ShowMessageDialogAsync(
                    CompletedMessage,
                    Resources.Suite_ExportFinished,
                    CompletedIcon,
                    additionalButtons.ToArray());

                // 100 is the result value given to the open folder button above.
                if (dialogResult == 100)
                {
                    Process.Start(folder);
                }
            }
            catch (Exception ex)
            {
                await _dialogService.ShowMessageDialogAsync(
                    ex.Message,
                    string.Format(Core.Properties.Resources.SuiteCore_ExceptionOccurred, ex.GetType().Name),
                    DialogIcon.Error,
                    DialogButtons.Ok);
            }

            return true;
        }

        /// <summary>
        /// To finalize while l5x export workflow completes
        /// </summary>
        /// <param name="result">previous step result</param>
        /// <returns></returns>
        protected override Task FinalizeAsync(bool result)
        {
            // The progress view model may be null here, so completion is only signalled if it
            // exists.
            _progressViewModel?.FireCompleted();
            return base.FinalizeAsync(result);
        }

        /// <summary>
        /// To update the progress caption based on the number of components selected
        /// </summary>
        /// <param name="components">SuiteComponent</param>
        /// <param name="currentComponent">SuiteComponent</param>
        protected override void UpdateProgressCaption(SuiteComponent[] components, SuiteComponent currentComponent)
        {
            // A single component gets a fixed caption; several show the name of the one being
            // exported.
            if (_progressViewModel == null)
            {
                return;
            }

            if (components.Length == 1)
            {
                _progressViewModel.Caption = Resources.Suite_ExportSingle;
            }
            else
            {
                _progressViewModel.Caption = string.Format(Resources.Suite_ExportMany, currentComponent.Name);
            }
        }

        /// <summary>
        /// To display error occurred during l5x export
        /// </summary>
        /// <param name="message">error message to be shown</param>
        /// <param name="caption">message caption</param>
        protected override Task<int> HandleError(string message, string caption)
        {
            return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);
        }
        #endregion

        /// <summary>
        /// To update the progress message
        /// </summary>
        /// <param name="message">message to be shown</param>
        private void UpdateProgressMessage(string message)
        {
            _progressViewModel.Message = message;
        }
    }
}
