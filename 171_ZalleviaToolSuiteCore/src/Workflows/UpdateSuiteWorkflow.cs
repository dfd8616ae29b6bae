/*
 * Downloads and starts a suite update described by one UpdateInfo. PreExecuteAsync stops the
 * workflow with a critical message when CheckMultiInstances reports other running instances.
 * MainExecuteAsync moves to the thread pool, shows download progress, calls GetUpdate for the
 * update's info and turns the resulting conclusion into either starting the update or a message.
 * GetUpdate is handed RetriggerUpdate, which runs a fresh instance of this workflow with the same
 * inputs and waits for its result.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Threading;
using System.Threading.Tasks;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class UpdateSuiteWorkflow : Workflow
    {
        private readonly IUpdateManager _updateManager;
        private readonly UpdateInfo _updateInfo;
        private readonly IDialogService _dialogService;

        /// <summary>
        /// The cast throws InvalidCastException when the injected manager is not an UpdateManager.
        /// </summary>
        protected UpdateManager UpdateManager => (UpdateManager)_updateManager;

        public UpdateSuiteWorkflow(IUpdateManager updateManager , UpdateInfo updateInfo, IDialogService dialogService)
        {
            _updateManager = updateManager ?? throw new ArgumentNullException(nameof(updateManager));
            _updateInfo = updateInfo ?? throw new ArgumentNullException(nameof(updateInfo));
            _dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
        }

        /// <summary>
        /// Blocks the calling thread until the new workflow has finished and returns its result.
        /// </summary>
        private bool RetriggerUpdate()
        {
            return new UpdateSuiteWorkflow(_updateManager, _updateInfo, _dialogService).ExecuteAsync().ResultEx();
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // True means no other instance was found; false shows the message below and aborts the
            // workflow before the main step.
            var multipleInstancesNotRunning = _updateManager.CheckMultiInstances();

            if (!multipleInstancesNotRunning)
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_MoreThanOneSuiteInstancesRunning, Resources.SuiteCore_InstallationProblem, SeverityLevel.Critical);
                return false;
            }
            else
            {
                return await base.PreExecuteAsync(ct);
            }
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await TaskContext.ToThreadPool();

            // Cancelling ct also cancels the token passed to GetUpdate; the source is disposed in
            // the outer finally.
            var cancel = CancellationTokenSource.CreateLinkedTokenSource(ct);
            var prog = new Progress<int>();
            // Each reported integer is formatted into the caption and also passed to the handler,
            // and the handler blocks until the update completes.
            prog.ProgressChanged += (sender, i) => ProgressHandler.UpdateProgressAsync(string.Format(Resources.SuiteCore_DownloadingUpdateProgress, i), null, i).WaitEx();

            try
            {
                await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_DownloadingUpdate, null, null, 0, 0);

                string error = null;
                UpdateResult.UpdateConclusion conclusion;
                // Cancellation propagates unchanged, while any other exception becomes an Error
                // conclusion carrying its message, which the default branch shows.
                try
                {
                    (conclusion, error) = _updateManager.GetUpdate(new []{ _updateInfo.Info }, prog, cancel.Token, RetriggerUpdate, ()=> false, false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    conclusion = UpdateResult.UpdateConclusion.Error;
                    error = ex.Message;
                }
                finally
                {
                    // The progress display is ended on every path, including cancellation and
                    // exceptions.
                    await ProgressHandler.EndProgressAsync();
                }

                switch (conclusion)
                {
                    case UpdateResult.UpdateConclusion.Success:
                        // Success is the only conclusion that starts the update and makes the
                        // workflow return true.
                        _updateManager.InitiateAvailableUpdate(true);
                        return true;

                    case UpdateResult.UpdateConclusion.NoInternet:
                        await MessageHandler.ShowMessageAsync(Resources.SuiteCore_InstallationDataIsPrepared, Resources.SuiteCore_InstallationDataIsPreparedMessage, SeverityLevel.Info);
                        // files are available, still return false
                        return false;

                    case UpdateResult.UpdateConclusion.Canceled:
                        // user changed his mind, just return
                        return false;

                    case UpdateResult.UpdateConclusion.NoDiscSpace:
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_DiskSpaceRequirements, error), Resources.SuiteCore_InstallationProblem, SeverityLevel.Critical);
                        return false;

                    case UpdateResult.UpdateConclusion.CloudUnderMaintanance:
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_CloudMaintenanceMessage, error), Resources.SuiteCore_CloudMaintenanceMessageCaption, SeverityLevel.Critical);
                        return false;

                    // Error and any conclusion not handled above end here, with the error text
                    // formatted into the message.
                    default:
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_ErrorWhileDownloadingUpdates, error), Resources.SuiteCore_DownloadFailedCaption, SeverityLevel.Error);
                        return false;
                }
            }
            finally
            {
                cancel.Dispose();
            }
        }
    }
}
