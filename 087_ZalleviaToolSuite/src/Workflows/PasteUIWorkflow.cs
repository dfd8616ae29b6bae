using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Data.Plugins;

namespace Zallevia.ToolSuite.Workflows
{
    /// <summary>
    /// Paste workflow that shows progress and leaves only the newly pasted components selected.
    /// </summary>
    public class PasteUIWorkflow : PasteWorkflow
    {
        private readonly SystemInstances _systemInstances;
        private readonly IEnumerable<SelectableTopologyItemViewModelBase> _items;


        public PasteUIWorkflow(SystemInstances systemInstances, ClipboardManager clipboardManager, IEnumerable<SelectableTopologyItemViewModelBase> items)
            : base(systemInstances.ComponentManager, clipboardManager)
        {
            _systemInstances = systemInstances;
            _items = items;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // Progress starts before the base pre-step so its work runs inside the progress
            // display.
            await ProgressHandler.BeginProgressAsync();
            return await base.PreExecuteAsync(ct);
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await OnProgressAsync(Resources.Suite_Pasting);

            // The set of component view models is taken before pasting; _items must be a live
            // collection for new items to appear after the paste.
            var oldComponents = _items.OfType<TopologyComponentViewModel>().ToHashSet();
            await base.MainExecuteAsync(ct);

            foreach (var item in _items)
            {
                // Selection is set on every item: the new components are selected and everything
                // else, including non-component items, is deselected.
                item.IsSelected = item is TopologyComponentViewModel component && !oldComponents.Contains(component);
            }

            return true;
        }

        protected override Task OnProgressAsync(string captionKey, string message = null, object parameter = null)
        {
            // The key is looked up as a resource name; if no resource exists the key is shown as
            // given.
            var caption = Resources.ResourceManager.GetString(captionKey) ?? captionKey;
            // The parameter fills the caption's format placeholder only when one is given.
            caption = parameter == null ? caption : string.Format(caption, parameter);
            // With no message, the shared please wait text is shown.
            return ProgressHandler.UpdateProgressAsync(() => caption, () => message ?? Core.Properties.Resources.SuiteCore_PleaseWait);
        }
    }

    /// <summary>
    /// Pck variant of the export UI workflow, with the same completion and error handling.
    /// </summary>
    internal class PckExportUIWorkflow : PckExportWorkflow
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
        /// hold the progress view model
        /// </summary>
        private ProgressDialogViewModel _progressViewModel;

        /// <summary>
        /// hold the filename correction message
        /// </summary>
        protected string _correctFileNameMessage;

        /// <summary>
        /// Initializes the Pck export ui workflow
        /// </summary>
        /// <param name="dialogService">instance of dialog service</param>
        /// <param name="projectController">project controller instance</param>
        /// <param name="toolServiceLocator">tool service locator instance</param>
        /// <param name="components">components to be exported</param>
        /// <param name="caption">Caption of the save dialog to show</param>
        /// <param name="singleExportFile">true if single export file else false</param>
        public PckExportUIWorkflow(IDialogService dialogService, ProjectController projectController, ToolServiceLocator toolServiceLocator, SuiteComponent[] components, string caption, bool singleExportFile) : base(projectController, toolServiceLocator, components, null, null, null)
        {
            _dialogService = dialogService;
            _caption = caption;
            SingleExportFile = singleExportFile;
            _correctFileNameMessage = Resources.Suite_Export_FilenameCorrection;
        }

        private bool SingleExportFile { get; }
        #endregion

        #region Protected methods.
        /// <summary>
        /// Runs the Pck export workflow by internally base class method call and shows the export result.
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns></returns>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            try
            {
                // Runs the export without cancellation and with the same handling as the L5X
                // workflow.
                await base.MainExecuteAsync(CancellationToken.None);

                var additionalButtons = new List<DialogButton>(DialogButtons.Ok);

                var folder = _filePath != null ? System.IO.Path.GetDirectoryName(_filePath) : _folder;
                if (!string.IsNullOrWhiteSpace(folder))
                {
                    additionalButtons.Add(new DialogButton(Resources.Suite_OpenFolder, 100));
                }

                var dialogResult = await _dialogService.ShowMessageDialogAsync(
                    CompletedMessage,
                    Resources.Suite_ExportFinished,
                    CompletedIcon,
                    additionalButtons.ToArray());

                // 100 matches the id of the open folder button added above.
                if (dialogResult == 100)
                {
                    System.Diagnostics.Process.Start(folder);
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
        /// To finalize while Pck export workflow completes
        /// </summary>
        /// <param name="result">previous step result</param>
        /// <returns></returns>
        protected override Task FinalizeAsync(bool result)
        {
            // Completion is only signalled if a progress view model exists.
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
        /// To display error occurred during Pck export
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
