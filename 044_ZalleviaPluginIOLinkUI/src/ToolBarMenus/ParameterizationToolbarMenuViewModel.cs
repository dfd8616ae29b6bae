/*
 * Provides the parameterization toolbar's commands: write process data, synchronize parameters,
 * reset device, load factory settings and backup/restore. Each command is enabled only while
 * online, plus its own extra conditions. Whether process data outputs exist is pulled once from
 * the messenger in Initialize and then kept current by the SelectedProcessDataChanged handler.
 * Every state change re-evaluates the command predicates and raises change notifications for the
 * affected tooltips. Most actions only broadcast a trigger message, while backup/restore awaits an
 * externally assigned delegate behind a re-entry flag.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;
using Zallevia.Plugin.IOLink.Interfaces.BackupRestore;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.SuiteUI.PlugInSide;
using log4net;
using System;
using System.Threading.Tasks;
using PlugInMessages = Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageTypes;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
    public class ParameterizationToolbarMenuViewModel : ToolbarMenuViewModelBase, IBackupRestoreAware, IBackupRestoreExecutor
    {
        private static readonly ILog Logger = LogManager.GetLogger(nameof(ParameterizationToolbarMenuViewModel));

        /// <summary>
        /// Cached HasOutData of the selected process data instance, false when no instance is
        /// selected; it gates WriteProcessDataCommand and picks WriteAllTooltip.
        /// </summary>
        private bool _hasProcessDataOutputs;
        /// <summary>
        /// Drops overlapping synchronize runs; it is not part of the command's CanExecute, so the
        /// button stays enabled but extra clicks are ignored while it is set.
        /// </summary>
        private bool _busySynchronizing;
        /// <summary>
        /// Set for the whole backup/restore run and checked both in BackupRestoreCommand's
        /// CanExecute and at the start of OnBackupRestore.
        /// </summary>
        private bool _isBackupRestoreInProgress;

        public ParameterizationToolbarMenuViewModel()
        {
            // These predicates are only re-read when a command is invalidated, so any state they
            // read must be followed by InvalidateCommands or the buttons keep their old enabled
            // state.
            WriteProcessDataCommand = new RelayCommand(o => OnWriteProcessDataAll(), () => IsOnline && _hasProcessDataOutputs);
            SynchronizeParametersCommand = new RelayCommand(o => OnSynchronizeParameters(), () => IsOnline);
            ResetDeviceCommand = new RelayCommand(o => OnResetDevice(), () => IsOnline);
            LoadFactorySettingsCommand = new RelayCommand(o => OnLoadFactorySettings(), () => IsOnline);
            // An unassigned IsBackupRestoreSupported counts as unsupported, so the command stays
            // disabled until a host supplies it.
            BackupRestoreCommand = new RelayCommand(o => OnBackupRestore(), () => IsOnline && (IsBackupRestoreSupported?.Invoke() ?? false) && !_isBackupRestoreInProgress);
        }

        public RelayCommand WriteProcessDataCommand { get; private set; }
        public RelayCommand SynchronizeParametersCommand { get; private set; }
        public RelayCommand BackupRestoreCommand { get; private set; }

        /// <summary>
        /// Defines a function to check whether the Backup/Restore system is supported.
        /// </summary>
        public Func<bool> IsBackupRestoreSupported { get; set; }

        /// <summary>
        /// Defines a function to execute the Backup/Restore flow.
        /// </summary>
        public Func<Task> ExecuteBackupRestoreAsync { get; set; }

        /// <summary>
        /// Not stored locally; each read asks over the messenger, and the result is whatever the
        /// callback set before SendRequest returned, or false if nobody answered.
        /// </summary>
        public bool BlockWriteModeIsEnabled
        {
            get
            {
                var controlHandler = false;
                Messenger.SendRequest<bool>(PlugInMessages.OnlineFeatures.RequestBlockWriteModeEnabled, this,
                    new RequestMessageArgs<bool>(b=> controlHandler = b, LoggingLevel.Debug, "RequestBlockWriteModeEnabled"));

                return controlHandler;
            }
            // The setter raises no PropertyChanged itself; the UI refreshes when
            // BlockWriteModeIsEnabledChanged arrives and HandleBlockWriteModeIsEnabledChanged
            // runs.
            set => Messenger.Send(PlugInMessages.OnlineFeatures.ChangeBlockWriteModeEnabled, this,
                new DataMessageArgs<bool>(value, LoggingLevel.Debug, "ChangeBlockWriteModeEnabled"));
        }

        public RelayCommand ResetDeviceCommand { get; private set; }

        public RelayCommand LoadFactorySettingsCommand { get; private set; }

        public string WriteAllTooltip
        {
            get
            {
                if (_hasProcessDataOutputs)
                {
                    return LocalizedTexts.WriteProcessDataText;
                }
                else
                {
                    return LocalizedTexts.WriteAllNoOutputsDisabledTooltipText;
                }
            }
        }

        public string SynchronizeTooltip
        {
            get
            {
                // Reading BlockWriteModeIsEnabled here sends a messenger request on every tooltip
                // read; the synchronize command's CanExecute does not use this value.
                if (BlockWriteModeIsEnabled)
                {
                    return LocalizedTexts.SynchronizeText;
                }
                else
                {
                    return LocalizedTexts.SynchronizeDisableTooltipText;
                }
            }
        }

        public string BackupRestoreTooltip
        {
            get
            {
                // Support is checked before online state, so an unsupported device shows the
                // not-supported text whether online or offline.
                if (IsBackupRestoreSupported?.Invoke() ?? false)
                {
                    if (IsOnline)
                    {
                        return LocalizedTexts.BackupRestoreTooltipText;
                    }
                    else
                    {
                        return LocalizedTexts.BackupRestoreOfflineTooltipText;
                    }
                }
                else
                {
                    return LocalizedTexts.BackupRestoreNotSupportedTooltipText;
                }
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Change messages only report later selections, so the current selection is requested
            // once here; a null instance leaves outputs as false.
            Messenger.SendRequest(PlugInMessages.Logic.SelectedProcessDataRequest, this,
                new RequestMessageArgs<IProcessDataInstance>(pi =>
                {
                    _hasProcessDataOutputs = pi?.HasOutData ?? false;
                }, LoggingLevel.None, string.Empty));

            InvalidateCommands();
            OnPropertyChanged(nameof(WriteAllTooltip));
        }

        /// <summary>
        /// Online state feeds every command predicate and the backup tooltip, so both are
        /// refreshed; the other tooltips do not depend on it.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            InvalidateCommands();
            OnPropertyChanged(nameof(BackupRestoreTooltip));
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // After this, InvalidateCommands would dereference null, so the messenger handlers
            // that call it must no longer run.
            WriteProcessDataCommand = null;
            SynchronizeParametersCommand = null;
            ResetDeviceCommand = null;
            LoadFactorySettingsCommand = null;
            BackupRestoreCommand = null;
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // Each registration here has a matching Deregister below with the same handler method,
            // so the pairs must be kept in sync when adding messages.
            messenger.Register<DataMessageArgs<IProcessDataInstance>>(PlugInMessages.Logic.SelectedProcessDataChanged,
                HandleSelectedProcessDataChanged);
            messenger.Register<DataMessageArgs<bool>>(PlugInMessages.OnlineFeatures.BlockWriteModeIsEnabledChanged,
                HandleBlockWriteModeIsEnabledChanged);
            messenger.Register<DataMessageArgs<DataContainer>>(PlugInMessages.Logic.SelectedDeviceDescriptionChanged,
                HandleSelectedDeviceDescriptionChanged);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger.Deregister<DataMessageArgs<IProcessDataInstance>>(
                PlugInMessages.Logic.SelectedProcessDataChanged, HandleSelectedProcessDataChanged);
            messenger.Deregister<DataMessageArgs<bool>>(PlugInMessages.OnlineFeatures.BlockWriteModeIsEnabledChanged,
                HandleBlockWriteModeIsEnabledChanged);
            messenger.Deregister<DataMessageArgs<DataContainer>>(
                PlugInMessages.Logic.SelectedDeviceDescriptionChanged, HandleSelectedDeviceDescriptionChanged);
        }

        private void HandleBlockWriteModeIsEnabledChanged(object arg1, DataMessageArgs<bool> arg2)
        {
            // The payload is ignored; raising the notification makes the binding re-read the
            // getter, which queries the messenger again.
            OnPropertyChanged(nameof(BlockWriteModeIsEnabled));
            OnPropertyChanged(nameof(SynchronizeTooltip));
        }

        private void HandleSelectedProcessDataChanged(object arg1, DataMessageArgs<IProcessDataInstance> args)
        {
            // Same null rule as in Initialize: deselecting the process data disables the write
            // command and switches to the no-outputs tooltip.
            _hasProcessDataOutputs = args.Data?.HasOutData ?? false;
            InvalidateCommands();
            OnPropertyChanged(nameof(WriteAllTooltip));
        }
        
        private void HandleSelectedDeviceDescriptionChanged(object sender, DataMessageArgs<DataContainer> args)
        {
            // A new device description can change what IsBackupRestoreSupported returns, so the
            // backup command and its tooltip are re-evaluated.
            InvalidateCommands();
            OnPropertyChanged(nameof(BackupRestoreTooltip));
        }

        /// <summary>
        /// ResetDevice and LoadFactorySettings are refreshed here as well, since their CanExecute
        /// also depends on IsOnline.
        /// </summary>
        private void InvalidateCommands()
        {
            WriteProcessDataCommand.InvalidateCanExecuteAsync();
            SynchronizeParametersCommand.InvalidateCanExecuteAsync();
            ResetDeviceCommand.InvalidateCanExecuteAsync();
            LoadFactorySettingsCommand.InvalidateCanExecuteAsync();
            BackupRestoreCommand.InvalidateCanExecuteAsync();
        }

        private void OnWriteProcessDataAll()
        {
            // Only broadcasts the trigger; the write itself is done by whichever receivers listen
            // for WriteAllTriggered.
            Messenger.Send(PlugInMessages.OnlineFeatures.WriteAllTriggered, this, new MessageArgs());
        }


        private async void OnSynchronizeParameters()
        {
            if (_busySynchronizing)
            {
                return;
            }
            _busySynchronizing = true;

            try
            {
                // The send runs on the thread pool so the UI thread stays free while receivers
                // handle it.
                await Task.Run(() => Messenger.Send(PlugInMessages.OnlineFeatures.SynchronizeParametersTriggered, this, new MessageArgs()));
                // Keeps the busy flag set for two more seconds after the send, so repeated clicks
                // in that window are dropped.
                await Task.Delay(TimeSpan.FromSeconds(2));
            }
            finally
            {
                _busySynchronizing = false;
            }
        }

        private void OnResetDevice()
        {
            // Fire-and-forget trigger with no payload; the reset itself happens in the receivers.
            Messenger.Send(PlugInMessages.OnlineFeatures.ResetDeviceTriggered, this, new MessageArgs());
        }

        private void OnLoadFactorySettings()
        {
            // Fire-and-forget trigger like the reset; loading the factory settings happens in the
            // receivers.
            Messenger.Send(PlugInMessages.OnlineFeatures.LoadFactorySettingsTriggered, this, new MessageArgs());
        }

        private async void OnBackupRestore()
        {
            if (_isBackupRestoreInProgress)
            {
                return;
            }
            _isBackupRestoreInProgress = true;
            // Invalidated before the first await so the button disables while the operation runs.
            BackupRestoreCommand.InvalidateCanExecuteAsync();

            try
            {
                // With no delegate assigned the run ends at once and the flag is cleared in the
                // finally block.
                if (ExecuteBackupRestoreAsync != null)
                {
                    await ExecuteBackupRestoreAsync();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed backup/restore leaves the
                // command usable again.
                Logger.Error($"Unexpected error during Backup/Restore operation.", ex);
            }
            finally
            {
                _isBackupRestoreInProgress = false;
                // Re-invalidated after clearing the flag so the button re-enables whether the run
                // succeeded or threw.
                BackupRestoreCommand.InvalidateCanExecuteAsync();
            }
        }
    }
}
