/*
 * Runs a backup/restore for one slave component through its IO-Link master in two phases, with
 * host dialogs at each step. ExecuteAsync first asks the master through a notification and stops
 * on a timeout, a not-ready reply or an empty reply. It then asks the user to go offline,
 * disconnects and tells the master to proceed. The master's final answer arrives later as a Notify
 * event on the slave component, which OnBackupRestoreCompleted passes into the shared
 * _backupRestoreTcs that phase 2 awaits. Finally the user may choose to reconnect.
 */
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Plugin.IOLink.Localization;

namespace Zallevia.Plugin.IOLink.Logic
{
    public sealed class BackupRestoreNotificationService
    {
        /// <summary>
        /// Bounds both the master's reply in phase 1 and the wait for the completion event in phase
        /// 2.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly IComponentDataManager _componentDataManager;
        private readonly Func<Task> _disconnectAsync;
        private readonly Func<IToolHostDialogService> _hostDialogService;
        private readonly IIOLinkMasterManager _masterManager;
        private readonly Func<Task> _reconnectAsync;
        private readonly string _slaveComponentId;
        /// <summary>
        /// Set at the start of ExecuteAsync and set back to null when a run stops after phase 1,
        /// after a declined confirmation or after phase 2, so completion events arriving outside a
        /// run find null and are dropped.
        /// </summary>
        private TaskCompletionSource<string> _backupRestoreTcs;

        /// <summary>
        /// Only the phase 1 timeout goes through this delay; phase 2 times out with its own
        /// CancellationTokenSource instead.
        /// </summary>
        internal Func<TimeSpan, Task> DelayFactory { get; set; } = Task.Delay;

        public BackupRestoreNotificationService(
            IIOLinkMasterManager masterManager,
            Func<IToolHostDialogService> hostDialogService,
            IComponentDataManager componentDataManager,
            Func<Task> disconnectAsync,
            Func<Task> reconnectAsync)
        {
            _masterManager = masterManager ?? throw new ArgumentNullException(nameof(masterManager));
            _hostDialogService = hostDialogService ?? throw new ArgumentNullException(nameof(hostDialogService));
            _componentDataManager = componentDataManager ?? throw new ArgumentNullException(nameof(componentDataManager));
            _disconnectAsync = disconnectAsync ?? throw new ArgumentNullException(nameof(disconnectAsync));
            _reconnectAsync = reconnectAsync ?? throw new ArgumentNullException(nameof(reconnectAsync));

            // Null when there is no component, and in that case no Notify handler is attached
            // below either.
            _slaveComponentId = _componentDataManager.Component?.Id.ToString();

            var component = _componentDataManager.Component;
            if (component != null)
                EventHelper.AddHandler<IComponent, INotifyEventArgs>(component.Notify, OnBackupRestoreCompleted);
        }

        public async Task ExecuteAsync()
        {
            // Created before the master is contacted, so a completion event raised at any point
            // during the run is captured; RunContinuationsAsynchronously keeps phase 2's
            // continuation from running inline on the thread that raises the event.
            _backupRestoreTcs = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);

            if (!await ExecutePhase1Async())
            {
                _backupRestoreTcs = null;
                return;
            }

            if (!await ShowConfirmGoOfflineAsync())
            {
                _backupRestoreTcs = null;
                RaiseMasterNotify("backup_restore_cancelled");
                return;
            }

            await _disconnectAsync();
            RaiseMasterNotify("backup_restore_proceed");

            await ExecutePhase2Async();
            await ShowGoOnlinePromptAsync();
        }

        private async Task<bool> ExecutePhase1Async()
        {
            var progressDialog = new ProgressDialog
            {
                Caption = LocalizedTexts.BackupRestoreProgressDialogTitle,
                Message = LocalizedTexts.BackupRestoreContactingMasterMessage,
                IsCancelPossible = false,
                IsProgressVisible = false
            };

            await _hostDialogService().ShowProgressDialogAsync(progressDialog);

            // RaiseNotify returns the master's reply directly, so it runs on the thread pool where
            // it can race the timeout; if the delay wins, the call is left running and its result
            // is ignored.
            var notifyTask = Task.Run(() => RaiseMasterNotify("backup_restore"));
            // Example: with the default 30 s delay, a master that has not answered after 30 s
            // makes WhenAny return the delay task, so timedOut is true.
            bool timedOut = await Task.WhenAny(notifyTask, DelayFactory(Timeout)) != notifyTask;

            await progressDialog.FireCompletedAsync();

            if (timedOut)
            {
                await ShowMessageAsync(LocalizedTexts.BackupRestoreNotRespondingMessage, LocalizedTexts.BackupRestoreNotRespondingTitle, DialogIcon.Warning);
                return false;
            }

            // The task has already completed here, so this only unwraps the reply array.
            var result = await notifyTask;

            if (result.Length > 0 && result[0] == "backup_restore_not_ready")
            {
                await ShowMessageAsync(LocalizedTexts.BackupRestoreNotReadyMessage, LocalizedTexts.BackupRestoreNotReadyTitle, DialogIcon.Information);
                return false;
            }
            // An empty reply includes the case where there is no master or master component,
            // because RaiseMasterNotify then returns an empty array.
            if (result.Length == 0)
            {
                await ShowMessageAsync(LocalizedTexts.BackupRestoreUpdateCpxApMessage, LocalizedTexts.BackupRestoreUpdateCpxApTitle, DialogIcon.Information);
                return false;
            }
            // Any other non-empty reply counts as ready, whatever its first element is.
            return true;
        }

        /// <summary>
        /// Sends the notification to the master's component with the slave's id as parameter and
        /// returns the reply, or an empty array when the master, its component or the reply is
        /// null.
        /// </summary>
        private string[] RaiseMasterNotify(string notificationId)
            => _masterManager.IOLinkMaster?.Component?.RaiseNotify(notificationId, _slaveComponentId) ?? Array.Empty<string>();

        private async Task<bool> ShowConfirmGoOfflineAsync()
        {
            var result = await _hostDialogService().ShowMessageDialogAsync(
                LocalizedTexts.BackupRestoreConfirmOfflineMessage,
                LocalizedTexts.BackupRestoreConfirmOfflineTitle,
                DialogIcon.Question,
                DialogButtons.YesNo);
            // Any result other than Yes counts as declined.
            return result == (int)DialogResult.Yes;
        }

        private async Task ExecutePhase2Async()
        {
            var progressDialog = new ProgressDialog
            {
                Caption = LocalizedTexts.BackupRestoreProgressDialogTitle,
                Message = LocalizedTexts.BackupRestoreStartedOnMasterMessage,
                IsCancelPossible = false,
                IsProgressVisible = false
            };

            await _hostDialogService().ShowProgressDialogAsync(progressDialog);

            string resultNotificationId;
            try
            {
                using var cts = new CancellationTokenSource(Timeout);
                // When the token fires, the source is cancelled, the await below throws
                // OperationCanceledException and the result becomes null; TrySetCanceled has no
                // effect if an event already set a result.
                using var reg = cts.Token.Register(() => _backupRestoreTcs.TrySetCanceled());
                try { resultNotificationId = await _backupRestoreTcs.Task; }
                catch (OperationCanceledException) { resultNotificationId = null; }
            }
            finally
            {
                // Cleared in finally, so events arriving after the wait, whether it succeeded or
                // timed out, no longer reach this source.
                _backupRestoreTcs = null;
            }

            await progressDialog.FireCompletedAsync();

            if (resultNotificationId == "backup_restore_completed")
                await ShowMessageAsync(LocalizedTexts.BackupRestoreSuccessMessage, LocalizedTexts.BackupRestoreSuccessTitle, DialogIcon.Success);
            else if (resultNotificationId == "backup_restore_not_supported")
                await ShowMessageAsync(LocalizedTexts.BackupRestoreNotAnIoLinkMasterMessage, LocalizedTexts.BackupRestoreNotAnIoLinkMasterTitle, DialogIcon.Warning);
            else if (resultNotificationId == "backup_restore_failed")
                await ShowMessageAsync(LocalizedTexts.BackupRestoreFailedMessage, LocalizedTexts.BackupRestoreFailedTitle, DialogIcon.Warning);
            else
                await ShowMessageAsync(LocalizedTexts.BackupRestoreNotRespondingMessage, LocalizedTexts.BackupRestoreNotRespondingTitle, DialogIcon.Warning);
        }

        private async Task ShowGoOnlinePromptAsync()
        {
            var result = await _hostDialogService().ShowMessageDialogAsync(
                LocalizedTexts.BackupRestoreGoOnlineMessage,
                LocalizedTexts.BackupRestoreGoOnlineTitle,
                DialogIcon.Question,
                DialogButtons.YesNo);

            if (result == (int)DialogResult.Yes)
                await Task.Run(_reconnectAsync);
        }

        private void OnBackupRestoreCompleted(object sender, INotifyEventArgs args)
        {
            // Parameters are read as [notificationId, componentId]; events with fewer than two
            // parameters or aimed at another slave are ignored.
            if (args?.Parameters == null || args.Parameters.Length < 2) return;
            if (args.Parameters[1] != _slaveComponentId) return;

            var notificationId = args.Parameters[0];
            if (notificationId == "backup_restore_completed" ||
                notificationId == "backup_restore_not_supported" ||
                notificationId == "backup_restore_failed")
            {
                // TrySetResult lets only the first terminal id win; later ids, and any that arrive
                // when no run is waiting, are dropped.
                _backupRestoreTcs?.TrySetResult(notificationId);
            }
        }

        private Task ShowMessageAsync(string message, string title, DialogIcon icon)
            => _hostDialogService().ShowMessageDialogAsync(message, title, icon, DialogButtons.Ok);
    }
}
