/*
 * Downloads and installs several tools in one update run. PreExecuteAsync refuses to run when more
 * than one suite instance is running, and it deduplicates the tool list by Id. MainExecuteAsync
 * may first ask for confirmation, then downloads with a progress bar that can be canceled. On
 * success it calls the optional before-install handler and starts the available update. Only the
 * Success path returns true. PackageDirectory sets IsPackageCreating, and every other outcome or
 * exception shows a message and returns false. The re-trigger callback runs a new instance with
 * the same tools and no confirmation dialog.
 */
using Zallevia.Cloud.Interfaces;
using static Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class InstallToolsWorkflow : Workflow
    {
        private readonly Log _log = new Log("InstallToolsWorkflow");

        private readonly IUpdateManager _updateManager;
        /// <summary>
        /// Not readonly, because PreExecuteAsync replaces the sequence with its deduplicated form.
        /// </summary>
        private IEnumerable<DocumentInfo> _documentInfos;
        private readonly Action _beforeInstallHandler;
        /// <summary>
        /// Passed unchanged to GetUpdate and to re-triggered instances; it is null when not
        /// supplied.
        /// </summary>
        private readonly Func<bool> _checkIfNotify;
        private readonly bool _showConfirmationDialog;

        /// <summary>
        /// Becomes true on PackageDirectory and is reset to false only on Success; every other
        /// outcome leaves the previous value.
        /// </summary>
        public bool IsPackageCreating { get; private set; }

        public InstallToolsWorkflow(
            IUpdateManager updateManager,
            IEnumerable<DocumentInfo> documentInfos,
            Action beforeInstallHandler = null,
            bool showConfirmationDialog = true,
            Func<bool> checkIfNotify = null)
        {
            _updateManager = updateManager;
            _documentInfos = documentInfos;
            _beforeInstallHandler = beforeInstallHandler;
            _checkIfNotify = checkIfNotify;
            _showConfirmationDialog = showConfirmationDialog;
        }

        /// <inheritdoc />
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            if (!_updateManager.CheckMultiInstances())
            {
                await MessageHandler.ShowMessageAsync(Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                    Resources.SuiteCore_InstallationProblem,
                    SeverityLevel.Error);
                return false;
            }
            // Deduplication runs only after the instance check passes. Re-triggered runs receive
            // this already-deduplicated sequence.
            _documentInfos = _documentInfos.DistinctBy(di => di.Id);
            return await base.PreExecuteAsync(ct);
        }

        protected override Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The ct parameter is not used: the download is canceled only through the source
            // created in UpdateAllAsync.
            return UpdateAllAsync(_showConfirmationDialog);
        }

        private async Task<bool> UpdateAllAsync(bool showConfirmationDialog)
        {
            await TaskContext.ToThreadPool();

            // Any answer other than Ok returns false before any progress UI is shown.
            if (showConfirmationDialog)
            {

                if (await MessageHandler.ShowMessageAsync(Resources.SuiteCore_UpdateAllPreparing, Resources.SuiteCore_InstallTools, SeverityLevel.Question,
                        new List<MessageOption> { MessageOption.Ok, MessageOption.Cancel }) != MessageOption.Ok)
                {
                    return false;
                }
            }

            _log.Info("Multi-tool update triggered.");
            // This source is not linked to the workflow token, so only the progress cancel command
            // can cancel the download.
            var cancel = new CancellationTokenSource();
            try
            {
                ProgressHandler.CancelCommand = new CancelCommand(cancel);

                await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_DownloadingUpdate, null);

                // Each report updates the caption with the percentage and sets the progress value;
                // the returned task is not awaited.
                var progress = new Progress<int>(i => ProgressHandler.UpdateProgressAsync(string.Format(Resources.SuiteCore_DownloadingUpdateProgress, i), null, i));

                _log.Info("Start Multi-tool update.");
                // The re-trigger callback disables the confirmation dialog and blocks on the new
                // run through ResultEx. The last argument is false here, while the single-tool
                // workflow passes true.
                var (conclusion, error) = _updateManager.GetUpdate(_documentInfos.ToArray(), progress, cancel.Token, () => 
                        new InstallToolsWorkflow(_updateManager, _documentInfos, _beforeInstallHandler, false, _checkIfNotify).ExecuteAsync(CancellationToken.None).ResultEx(), _checkIfNotify, false);

                // Progress ends before the outcome is handled, so all messages appear after the
                // progress UI has closed. The catch block calls EndProgressAsync again for
                // exceptions.
                await ProgressHandler.EndProgressAsync();

                switch (conclusion)
                {
                    // Cancellation returns false here; it does not throw.
                    case UpdateConclusion.Canceled:
                        _log.Info("Cancellation during Multi-tool update.");
                        return false;
                    case UpdateConclusion.PackageDirectory:
                        IsPackageCreating = true;
                        _log.Info("Multi-tool update is packaged on server.");
                        await MessageHandler.ShowMessageAsync(Resources.SuiteCore_InstallationDataIsPreparedRestartRequired,
                            Resources.SuiteCore_InstallationDataIsPreparedMessage,
                            SeverityLevel.Information);
                        return false;
                    case UpdateConclusion.NoDiscSpace:
                        _log.Info($"No disc space for Multi-tool update: {error}");
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_DiskSpaceRequirements, error),
                            Resources.SuiteCore_InstallationProblem,
                            SeverityLevel.Error);
                        return false;
                    case UpdateConclusion.Success:
                        IsPackageCreating = false;
                        // The before-install handler runs only on this path, and before
                        // InitiateAvailableUpdate.
                        _beforeInstallHandler?.Invoke();
                        _updateManager.InitiateAvailableUpdate(false);
                        _log.Info("Multi-tool update finished.");
                        break;
                    default:
                        _log.Warn($"Error during Multi-tool update: {error}");
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_ErrorWhileDownloadingUpdates, error),
                            Resources.SuiteCore_DownloadFailedCaption,
                            SeverityLevel.Warning);
                        return false;
                }
            }
            catch (Exception ex)
            {
                _log.Warn("Exception during Multi-tool update", ex);
                await ProgressHandler.EndProgressAsync();
                await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_ErrorWhileDownloadingUpdates, ex.Message),
                    Resources.SuiteCore_DownloadFailedCaption,
                    SeverityLevel.Warning);
                return false;
            }
            finally
            {
                cancel.Dispose();
            }

            // Reached only by the break in the Success case; every other branch returns false
            // earlier.
            return true;
        }
    }
}
