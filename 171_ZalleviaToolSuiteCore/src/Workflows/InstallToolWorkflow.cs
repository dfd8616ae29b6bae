/*
 * Downloads and installs one tool, then offers a suite restart, and reports every other outcome to
 * the user as a message. GetUpdate does the download with a progress bar that can be canceled. On
 * success the method installs the document, runs post-install, and asks whether to restart now. An
 * IInstallToolState object is shared with any re-triggered run, and its IsWaiting flag carries the
 * server-packaging state between them: PackageDirectory sets the flag, and a callback handed to
 * GetUpdate reads and clears it. The result is true only for an error-free install or an
 * already-installed tool. Cancellation propagates as an exception, and the progress UI is torn
 * down on every path.
 */
using Zallevia.ToolSuite.Core.Managers.Updating;
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using static Zallevia.MyProjects.Facade.UpdateResult;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using UpdateInfo = Zallevia.ToolSuite.Core.Managers.Updating.UpdateInfo;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public sealed class InstallToolWorkflow : Workflow
    {
        /// <summary>
        /// The same object is passed to every instance created by RetriggerInstall, so all of them
        /// see one IsWaiting flag.
        /// </summary>
        private readonly IInstallToolState _installState;
        /// <summary>
        /// Used when no state is injected; it then lives only as long as this instance and the
        /// instances it re-triggers.
        /// </summary>
        private class DefaultInstallState : IInstallToolState
        {
            public bool IsWaiting { get; set; }
            public bool IsLocal { get; set; }
        }

        private readonly IUpdateManager _updateManager;
        private readonly IMediator _mediator;
        private readonly ILog _logger;
        private readonly UpdateInfo _updateInfo;
        private readonly IDialogService _dialogService;

        public InstallToolWorkflow(IUpdateManager updateManager,
            IMediator mediator,
            UpdateInfo updateInfo,
            IDialogService dialogService,
            IInstallToolState installState = null)
        {
            _installState = installState ?? new DefaultInstallState();
            _updateManager = updateManager;
            _mediator = mediator;
            _logger = LogManager.GetLogger(typeof(InstallToolWorkflow));
            _updateInfo = updateInfo;
            _dialogService = dialogService;
        }

        /// <summary>
        /// Builds a new workflow with the same dependencies and the same state object, and blocks
        /// on its result through ResultEx. It is handed to GetUpdate as the re-trigger callback.
        /// </summary>
        private bool RetriggerInstall()
        {
            return new InstallToolWorkflow(_updateManager, _mediator, _updateInfo, _dialogService, _installState).ExecuteAsync(CancellationToken.None).ResultEx();
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await TaskContext.ToThreadPool();

            bool success = false;
            // Linking lets either the caller's token or the progress cancel command cancel the
            // download; the source is disposed in the finally block.
            CancellationTokenSource cancel = CancellationTokenSource.CreateLinkedTokenSource(ct);
            _logger.Info("Plugin install triggered.");
            var prog = new Progress<int>();
            // Subscribed here and removed in the finally block, so the handler never outlives this
            // run.
            prog.ProgressChanged += OnProgressChanged;
            try
            {
                _logger.Info("Plugin install trigger accepted.");

                // This check runs before BeginProgressAsync, but the early return still passes
                // through the finally block, which calls EndProgressAsync.
                if (!_updateManager.CheckMultiInstances())
                {
                    await MessageHandler.ShowMessageAsync(Resources.SuiteCore_MoreThanOneSuiteInstancesRunning,
                        Resources.SuiteCore_InstallationProblem,
                        SeverityLevel.Error);
                    return false;
                }

                // The cancel command is wired to the linked source, so canceling from the progress
                // UI ends the download.
                ProgressHandler.CancelCommand = new CancelCommand(cancel);

                await ProgressHandler.BeginProgressAsync(Resources.SuiteCore_DownloadingUpdate, string.Format(Resources.SuiteCore_ToolInstallProgressMessage, _updateInfo.Info.Name));

                _logger.Info("Started Plugin install.");
                // The second callback returns the previous IsWaiting value and clears it. It
                // therefore reports true at most once per packaging notice: after PackageDirectory
                // sets the flag, the first call returns true and any later call returns false.
                var (conclusion, error) = _updateManager.GetUpdate(
                    new[] { _updateInfo.Info }, 
                    prog, 
                    cancel.Token, 
                    RetriggerInstall,
                    () =>
                    {
                        bool wasWaiting = _installState.IsWaiting;
                        _installState.IsWaiting = false;
                        return wasWaiting;
                    },
                    true);

                switch (conclusion)
                {
                    case UpdateConclusion.Success:
                        // The cancel command is removed once the download is done. The install and
                        // post-install calls below receive CancellationToken.None, so the linked
                        // token no longer reaches them.
                        ProgressHandler.CancelCommand = null;
                        await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_ToolInstallProgressCaption, string.Format(Resources.SuiteCore_ToolInstallInstallingMessage, _updateInfo.Info.Name), null, false);
                        try
                        {
                            // A null return means the install succeeded; any other value is error
                            // text that is shown to the user.
                            error = _updateManager.InstallDocument(CancellationToken.None, true);
                            if (error == null)
                            {
                                await ProgressHandler.UpdateProgressAsync(null, Resources.SuiteCore_ToolInstallRestartingMessage);
                                // When PostInstall returns false, the restart prompt is skipped,
                                // but success is still set to true below.
                                if (_updateManager.PostInstall(CancellationToken.None))
                                {
                                    // Button 1 ("Ok") is the default, and button 2 asks for an
                                    // immediate restart; only the result 2 leads to a restart.
                                    int restartSuite = await _dialogService.ShowMessageDialogAsync(
                                        Resources.SuiteCore_SuiteRestartNeeded,
                                        Resources.SuiteCore_ToolInstallProgressCaption,
                                        DialogIcon.Information,
                                        new []{new DialogButton("Ok", 1, true, false), new DialogButton(Resources.SuiteCore_RestartNow, 2, false, false)});

                                    if (restartSuite == 2)
                                    {
                                        // The restart-only flag is set before
                                        // InitiateAvailableUpdate is called, so that call runs
                                        // with the flag already in place.
                                        _updateManager.RestartOnlyRequested = true;
                                        _updateManager.InitiateAvailableUpdate(false);
                                    }
                                }
                            }
                            else
                            {
                                // After a failed install, the tool repository is told to refresh.
                                // The message is then waited on synchronously instead of awaited.
                                _mediator.NotifyColleagues("RefreshToolRepository", true);
                                MessageHandler.ShowMessageAsync(
                                    error,
                                    Resources.SuiteCore_ToolInstallProgressCaption,
                                    SeverityLevel.Warning).Wait(CancellationToken.None);
                            }
                            // success is true only when InstallDocument returned no error.
                            success = error == null;
                        }
                        catch (Exception ex)
                        {
                            _mediator.NotifyColleagues("RefreshToolRepository", true);
                            await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_ToolInstallErrorInstallingMessage, _updateInfo.Info.Name, ex),
                                Resources.SuiteCore_ToolInstallProgressCaption,
                                SeverityLevel.Warning);
                        }

                        break;
                    case UpdateConclusion.Canceled:
                        _logger.Info("Cancellation during Plugin install.");
                        // TaskCanceledException derives from OperationCanceledException, so the
                        // catch below rethrows it instead of showing it as an install error.
                        throw new TaskCanceledException();
                    case UpdateConclusion.PackageDirectory:
                        // Setting IsWaiting here is what makes the GetUpdate callback return true
                        // on a later run; this run itself returns false.
                        _installState.IsWaiting = true;
                        _logger.Info("Plugin install is packaged on server.");
                        await MessageHandler.ShowMessageAsync(error,
                            Resources.SuiteCore_InstallationDataIsPreparedMessage,
                            SeverityLevel.Information);
                        break;
                    case UpdateConclusion.NoDiscSpace:
                        _logger.Info($"No disc space for plugin install: {error}");
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_DiskSpaceRequirements, error),
                            Resources.SuiteCore_InstallationProblem,
                            SeverityLevel.Error);
                        break;
                    // Counts as success without installing anything, and no message is shown.
                    case UpdateConclusion.AlreadyInstalled:
                        _logger.Info($"Already installed: {error}");
                        success = true;
                        break;
                    case UpdateConclusion.CloudUnderMaintanance:
                        _logger.Info($"Cloud services under maintenance: {error}");
                        await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_CloudMaintenanceMessage, error),
                            Resources.SuiteCore_CloudMaintenanceMessageCaption,
                            SeverityLevel.Error);
                        break;
                    // Any other conclusion shows the raw error text as a warning and returns
                    // false.
                    default:
                        _logger.Warn($"Error during Plugin install: {error}");
                        await MessageHandler.ShowMessageAsync(error,
                            Resources.SuiteCore_ToolInstallProgressCaption,
                            SeverityLevel.Warning);
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception during Plugin install", ex);
                await MessageHandler.ShowMessageAsync(ex.Message,
                    Resources.SuiteCore_ToolInstallProgressCaption,
                    SeverityLevel.Warning);
            }
            finally
            {
                prog.ProgressChanged -= OnProgressChanged;
                await ProgressHandler.EndProgressAsync();
                cancel.Dispose();
            }

            return success;
        }

        /// <summary>
        /// The update is started and not awaited, because an event handler cannot await it. The
        /// caption carries the percentage, and the progress value is i.
        /// </summary>
        private void OnProgressChanged(object sender, int i)
        {
            ProgressHandler.UpdateProgressAsync(string.Format(Resources.SuiteCore_ToolInstallProgressCaptionPercent, i), null, i, true);
        }
    }
}
