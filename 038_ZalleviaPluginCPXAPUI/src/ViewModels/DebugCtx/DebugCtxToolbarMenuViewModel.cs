/*
 * Provides a toolbar menu with two commands: one launches a debugger, the other triggers CODESYS
 * EtherCAT startup parameterization through the messenger. The second command is shown only when
 * an operating mode request over the messenger returns APSlave. It is enabled only when an
 * EtherCAT master request is answered with a component. Change messages subscribed in
 * RegisterMessenger refresh both states. Running it shows a progress dialog, sends the trigger on
 * a worker thread, reports any exception and keeps the dialog up for at least 1.5 seconds.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    public class DebugCtxToolbarMenuViewModel : ToolbarMenuViewModelBase, INeedHostDialogService
    {
        public DebugCtxToolbarMenuViewModel()
        {
            // Debugger.Launch asks to attach a debugger to the running process, and this command
            // has no can-execute check.
            StartDebuggerCommand = new RelayCommand(o => { Debugger.Launch(); });
            ExecuteCodesysEtherCatStartupParameterizationCommand = new RelayCommand(OnExecuteCodesysEtherCatStartupParameterizationCommand, OnCanExecuteCodesysEtherCatStartupParameterizationCommand);
        }

        public RelayCommand StartDebuggerCommand { get; }
        public RelayCommand ExecuteCodesysEtherCatStartupParameterizationCommand { get; }
        public bool ShowExecuteCodesysEtherCatStartupParameterizationCommand
        {
            get
            {
                if (Messenger == null)
                {
                    return false;
                }
                // The request is answered through the callback, so if no handler replies, mode
                // keeps default(OperatingMode) and the result depends on whether that default
                // equals APSlave.
                var mode = default(OperatingMode);
                Messenger.SendRequest<OperatingMode>(MessageTypes.OperatingModeRequest, this,
                    new RequestMessageArgs<OperatingMode>(operatingMode => { mode = operatingMode; }));
                return mode == OperatingMode.APSlave;
            }
        }

        private bool OnCanExecuteCodesysEtherCatStartupParameterizationCommand()
        {
            // Stays null when Messenger is null or no handler answers, which disables the command.
            ComponentData.Contract.IComponent ecMaster = null;
            Messenger?.SendRequest<ComponentData.Contract.IComponent>(MessageTypes.EcMasterRequest, this,
                new RequestMessageArgs<ComponentData.Contract.IComponent>(component => { ecMaster = component; }));
            return ecMaster != null;
        }

        private async void OnExecuteCodesysEtherCatStartupParameterizationCommand(object obj)
        {
            // The minimum time the progress dialog stays open, in milliseconds.
            var hideDialogAfterInMs = 1500;
            var text = LocalizedTexts.CPX_AP_WritingEtherCatStartupParametersProgress;
            var exceptionText = LocalizedTexts.CPX_AP_ExceptionWhileWritingEtherCatStartupParameters;
            var progressDialog = new ProgressDialog
            {
                Caption = "CODESYS Ethercat params",
                IsCancelPossible = false,
                IsProgressVisible = false,
                Message = text
            };

            // Timing starts before the dialog is shown, so the dialog's own display time counts
            // toward the 1500 ms minimum.
            var sw = new Stopwatch();
            sw.Start();

            await HostDialogService?.Invoke()?.ShowProgressDialogAsync(progressDialog);

            try
            {
                // The trigger is sent on a thread pool thread so the UI thread is not blocked. An
                // exception thrown while sending surfaces at this await and is caught below.
                await Task.Run(() =>
                {
                    Messenger?.Send(MessageTypes.TriggerCodesysEtherCatStartupParameterization, this, new MessageArgs());
                });
            }
            catch (Exception e)
            {

                await HostDialogService?.Invoke()?.ShowMessageDialogAsync(e.Message, exceptionText, DialogIcon.Error, DialogButtons.Ok);

            }

            sw.Stop();
            // For example, if the work took 400 ms the delay is 1100 ms, and after 2000 ms no
            // delay follows.
            if (sw.ElapsedMilliseconds < hideDialogAfterInMs)
            {
                await Task.Delay((int)(hideDialogAfterInMs - sw.ElapsedMilliseconds));
            }
            // Completes the progress dialog only after the minimum time has passed, whether or not
            // an error dialog was shown.
            await progressDialog.FireCompletedAsync();
        }
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // Operating mode changes re-evaluate the command's visibility, and EC master changes
            // re-evaluate whether it can execute.
            Messenger?.Register<DataChangedMessageArgs<ComponentData.Contract.IComponent>>(
                MessageTypes.EcMasterChanged, OnEcMasterChanged);
            Messenger?.Register<DataChangedMessageArgs<OperatingMode>>(
                MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            // Removes the same message and handler pairs registered above, so this view model
            // stops receiving change messages.
            Messenger?.Deregister<DataChangedMessageArgs<ComponentData.Contract.IComponent>>(MessageTypes.EcMasterChanged, OnEcMasterChanged);
            Messenger?.Deregister<DataChangedMessageArgs<OperatingMode>>(
                MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

        }
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            // Raising PropertyChanged makes bindings re-read the getter, which sends a fresh
            // operating mode request.
            OnPropertyChanged(nameof(ShowExecuteCodesysEtherCatStartupParameterizationCommand));
        }
        private void OnEcMasterChanged(object sender, DataChangedMessageArgs<ComponentData.Contract.IComponent> args)
        {
            // The new master carried in args is not used, because can-execute re-runs its own
            // request.
            ExecuteCodesysEtherCatStartupParameterizationCommand.InvalidateCanExecuteAsync();
        }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
