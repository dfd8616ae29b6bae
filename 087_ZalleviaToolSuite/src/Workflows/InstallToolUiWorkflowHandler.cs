using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;
using log4net;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.Workflows
{
    /// <summary>
    /// UI implementation of workflow steps for install  workflow handling.
    /// </summary>
    public class InstallToolUiWorkflowHandler : InstallToolWorkflowHandler
    {
        private readonly SystemInstances _systemInstances;
        private readonly DeviceToolStatusViewModel.DeviceToolProperties _deviceToolProperties;
        private ILog _logger;
        /// <summary>
        /// Holds the progress view model
        /// </summary>
        private ProgressDialogViewModel _progressViewModel;

        /// <summary>
        /// Constructor for <see cref="InstallToolUiWorkflowHandler"/>.
        /// </summary>
        /// <param name="systemInstances">Suite system instances.</param>
        /// <param name="deviceToolProperties">Device tool properties.</param>
        public InstallToolUiWorkflowHandler(SystemInstances systemInstances, DeviceToolStatusViewModel.DeviceToolProperties deviceToolProperties) : base(systemInstances)
        {
            _systemInstances = systemInstances;
            _logger = LogManager.GetLogger(typeof(InstallToolUiWorkflowHandler));
            _deviceToolProperties = deviceToolProperties;
        }

        /// <summary>
        /// To handle error messages in to show it in message dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="caption">Caption for the dialog message.</param>
        /// <param name="severity">severity of message</param>
        public override Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
        {
            return _systemInstances.DialogService.ShowMessageDialogAsync(message, caption, MessageUiHandler.GetDialogIcon(severity), DialogButtons.Ok);
        }

        /// <summary>
        /// To show tool install progress.
        /// </summary>
        /// <param name="caption">Caption for the install progress view.</param>
        /// <param name="message">To display tool install progress status.</param>
        /// <param name="cancel">Instance of cancellation token source.</param>
        /// <param name="progress">Instance of progress.</param>
        public override bool ToolInstallProgress(string caption, string message, CancellationTokenSource cancel, Progress<int> progress)
        {
            // The dialog caption and message come from resources and the tool's update info; the
            // caption and message arguments are not used. UpdateInfo.Info must be set before this
            // is called.
            _progressViewModel = new ProgressDialogViewModel
            {
                Caption = Core.Properties.Resources.SuiteCore_DownloadingUpdate,
                Message = string.Format(Core.Properties.Resources.SuiteCore_ToolInstallProgressMessage, _deviceToolProperties.UpdateInfo.Info.Name),
                CancelCommand = new RelayCommand(_ => cancel?.Cancel()),
            };

            // Blocks the calling thread until the dialog has been shown, so the view model is live
            // before progress events arrive.
            _systemInstances.DialogService.ShowProgressDialogAsync(_progressViewModel).Wait();
            // Each progress report shows the bar, sets the percent and rewrites the caption, e.g.
            // 40 gives the percent caption formatted with 40.
            progress.ProgressChanged += (sender, i) =>
            {
                _progressViewModel.IsProgressVisible = true;
                _progressViewModel.ProgressPercent = i;
                _progressViewModel.Caption = string.Format(Core.Properties.Resources.SuiteCore_ToolInstallProgressCaptionPercent, i);
            };
            // Cancel is made visible only after the dialog is shown; the command cancels the token
            // source passed in, if any.
            _progressViewModel.IsCancelCommandVisible = true;

            // Always returns false.
            return false;
        }

        /// <summary>
        /// To update the progress of install tool.
        /// </summary>
        /// <param name="isprogressVisible">true if to show progress else false.</param>
        /// <param name="isCancelCommandVisible">true if to show cancel command else false.</param>
        /// <param name="caption">Caption for the progress view.</param>
        /// <param name="message">message to be shown.</param>
        public override Task UpdateProgress(bool isprogressVisible, bool isCancelCommandVisible, string caption, string message)
        {
            // Requires ToolInstallProgress to have run first, since the view model is only created
            // there.
            _progressViewModel.IsProgressVisible = isprogressVisible;
            _progressViewModel.IsCancelCommandVisible = isCancelCommandVisible;
            _progressViewModel.Caption = caption;
            _progressViewModel.Message = message;
            // Returns null rather than a completed task, so callers that await the result would
            // fail.
            return null;
        }

        /// <summary>
        /// To update the progress of install tool.
        /// </summary>
        /// <param name="message">message to be shown.</param>
        public override Task UpdateProgress(string message)
        {
            _progressViewModel.Message = message;
            return null;
        }

        /// <summary>
        /// To change the progress execution state to complete.
        /// </summary>
        public override Task FireCompleted()
        {
            // Marks the dialog complete; HasCompleted reads the same view model state.
            _progressViewModel.FireCompleted();
            return null;
        }

        /// <summary>
        /// To get whether the progress execution state is complete.
        /// </summary>
        /// <returns>true if progress execution status is complete else false.</returns>
        public override bool HasCompleted()
        {
            return _progressViewModel.HasCompleted;
        }

        /// <summary>
        /// Updates the device tool status view model waiting flag.
        /// </summary>
        /// <param name="isWaiting">Flag to indicate the waiting status.</param>
        public override void UpdateIsWaiting(bool isWaiting)
        {
            // Writes through to the shared device tool properties, so the status view sees the
            // change.
            _deviceToolProperties.IsWaiting = isWaiting;
        }

        /// <summary>
        /// Gets the device tool status view model waiting flag value.
        /// </summary>
        /// <returns>Returns the process waiting flag.</returns>
        public override bool GetIsWaiting()
        {
            return _deviceToolProperties.IsWaiting;
        }

        /// <summary>
        /// Updates the device tool status view model local flag.
        /// </summary>
        /// <param name="isLocal">Flag to indicate the local status.</param>
        public override void UpdateIsLocal(bool isLocal)
        {
            _deviceToolProperties.IsLocal = isLocal;
        }
    }
}
