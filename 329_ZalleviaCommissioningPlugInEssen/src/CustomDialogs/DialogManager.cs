/*
 * Keeps a lock-guarded list of open plug-in custom dialogs, shows dialogs through a host dialog
 * service obtained from the HostDialogService delegate, and relays online state, clipboard
 * changes, data-model messages and role messages to every listed dialog. Each typed Show method
 * builds a generic self-disposing dialog. A setup callback wires the view model's Finished event
 * to local variables, the method awaits the host, then it unsubscribes and packages the captured
 * values into a result. Dialogs leave the list when they raise ClosingRequired, which
 * ShowCustomDialogAsync also fires itself after the host returns. Every broadcast first copies the
 * list under the lock and then walks the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ImportOrPasteCompareDialog.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ImportOrPasteCompareDialog.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;
using IDataModel = Zallevia.Commissioning.DataModel.Interfaces.DataModel.IDataModel;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs
{
    public class DialogManager : DisposableBase, IDialogManager
    {
        /// <summary>
        /// Returns the chosen result value with the old and new password texts. If no host service
        /// is available, the setup callback still runs but the dialog is never shown. Finished then
        /// never fires, so the result is Canceled and both passwords are null.
        /// </summary>
        public async Task<ChangePasswordDialogResult> ShowChangePasswordDialogAsync(string userName, Func<string, string, bool> changePasswordCallback, bool reportInitialPasswordChange = false)
        {
            ChangePasswordDialogViewModel changePasswordDialogViewModel = null;
            // Stays Canceled when the dialog closes without the view model raising Finished.
            var resultValue = ChangePasswordDialogResultValue.Canceled;
            string oldPasswordWrapper = null;
            string newPasswordWrapper = null;

            // Runs when the view model raises Finished. args.Object must be a
            // ChangePasswordDialogResultValue or the cast throws. The password texts are read at
            // that moment, and a missing wrapper gives an empty string rather than null.
            EventHandler<ObjectEventArgs> onFinished = (_, args) =>
            {
                resultValue = (ChangePasswordDialogResultValue)args.Object;
                oldPasswordWrapper = (string)changePasswordDialogViewModel.OldPasswordWrapper?.BindableValueText ?? string.Empty;
                newPasswordWrapper = (string)changePasswordDialogViewModel.NewPasswordWrapper?.BindableValueText ?? string.Empty;
            };

            // The setup callback runs synchronously inside ShowCustomDialogAsync before the host
            // is called. It receives a function that yields the dialog's view model.
            await ShowCustomDialogAsync<ChangePasswordDialogView, ChangePasswordDialogViewModel>(onGetChangePasswordDialogViewModel =>
            {
                changePasswordDialogViewModel = onGetChangePasswordDialogViewModel.Invoke() as ChangePasswordDialogViewModel;

                // A view model of another type leaves nothing wired, so the dialog may still be
                // shown but the result stays Canceled.
                if (changePasswordDialogViewModel == null) return;

                changePasswordDialogViewModel.Finished += onFinished;

                changePasswordDialogViewModel.SetInitialValues(userName, reportInitialPasswordChange);

                // Forwards each (old, new) pair to the caller's callback. The dialog uses the
                // returned bool to decide whether the change succeeded.
                changePasswordDialogViewModel.ChangePasswordCallback = (oldPassword, newPassword) => changePasswordCallback(oldPassword, newPassword);
            }).ConfigureAwait(false);

            // Unsubscribing after the host returns stops later Finished events from overwriting
            // the locals, and the view model no longer holds this closure.
            if (changePasswordDialogViewModel != null)
            {
                changePasswordDialogViewModel.Finished -= onFinished;
            }

            return new ChangePasswordDialogResult(resultValue, oldPasswordWrapper, newPasswordWrapper);
        }

        /// <summary>
        /// Pushed to each dialog as it is shown or resumed, and to all listed dialogs whenever
        /// IsOnline is set.
        /// </summary>
        private bool _isOnline;

        public bool IsOnline
        {
            get => _isOnline;

            set
            {
                _isOnline = value;
                // Broadcasts on every set, even when the value is unchanged.
                OnlineStateChanged(value);
            }
        }

        private void OnlineStateChanged(bool value)
        {
            List<IPluginCustomDialog> dialogListCopy;

            // A snapshot is taken under the lock so dialogs can be added or removed, for example
            // by RemoveDialog from a ClosingRequired event, while the loop runs outside the lock.
            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                pluginCustomDialog.IsOnline = value;
            }
        }

        /// <summary>
        /// Passed to each generic dialog's constructor and also invoked with each dialog just
        /// before it is shown.
        /// </summary>
        public Action<object> ResolveNeeds { get; set; }
 
        private readonly List<IPluginCustomDialog> _dialogList = new List<IPluginCustomDialog>();

        private readonly object _dialogListLock = new object();

        /// <summary>
        /// Returns a fresh copy on each call, so callers can neither change the internal list nor
        /// see later additions.
        /// </summary>
        public IReadOnlyList<IPluginCustomDialog> DialogList
        {
            get
            {
                lock (_dialogListLock)
                {
                    return _dialogList?.ToList();
                }
            }
        }

        /// <summary>
        /// Invoked anew at every show call. A null delegate or a null service makes custom dialogs
        /// return null and message or progress calls complete without showing anything.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }

        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            // Detaches all five handlers and calls the DeregisterMessenger hook on the old
            // messenger before switching. It then calls RegisterMessenger and registers the
            // handlers on the new one. Assigning the same instance again re-registers it, and
            // assigning null, as DisposeManaged does, only detaches.
            set
            {
                if (_messenger != null)
                {
                    _messenger.Deregister<DataMessageArgs<IRoleDefinition>>(
                        DataModelMessageTypeDefines.ActiveRoleChanged,
                        ActiveRoleChangedMethod);
                    _messenger.Deregister<DataModelLoadedMessageArgs>(
                        DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                    _messenger.Deregister<DataMessageArgs<IDataModel>>(
                        DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IDataModel>>(
                        DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod); 
                    _messenger.Deregister<MessageArgs>(
                        PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);

                    _messenger.Register<MessageArgs>(
                        PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                    _messenger.Register<DataMessageArgs<IDataModel>>(
                        DataModelMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
                    _messenger.Register<DataMessageArgs<IDataModel>>(
                        DataModelMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Register<DataModelLoadedMessageArgs>(
                        DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                    _messenger.Register<DataMessageArgs<IRoleDefinition>>(
                        DataModelMessageTypeDefines.ActiveRoleChanged,
                        ActiveRoleChangedMethod);
                }
            }
        }

        /// <summary>
        /// Tells each open dialog that the clipboard content changed so it can refresh whatever
        /// depends on it.
        /// </summary>
        private void HandleClipboardChanged(object sender, MessageArgs args)
        {
            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                pluginCustomDialog.ClipboardChanged();
            }
        }

        /// <summary>
        /// Handles both DataModelAdded and DataModelRemoved the same way. A null Data is ignored,
        /// and the loaded-message arguments are synthesized with Trace level and empty text. The
        /// returned task is not awaited, so this handler returns before the dialogs have processed
        /// the change.
        /// </summary>
        private void DataModelChangedMethod(object sender, DataMessageArgs<IDataModel> args)
        {
            var dataModel = args.Data;
            if (dataModel != null)
            {
                DataModelChangedAsync(dataModel,
                    new FullDataModelLoadedMessageArgs(Commissioning.Common.Interfaces.Messenger.LoggingLevel.Trace, string.Empty));
            }
        }

        /// <summary>
        /// The data model is taken from the sender, not from the message, so a message sent by
        /// anything other than an IDataModel is dropped.
        /// </summary>
        private void ActiveRoleChangedMethod(object sender, DataMessageArgs<IRoleDefinition> args)
        {
            var dataModel = sender as IDataModel;
            if (dataModel != null)
            {
                ActiveRoleChangedAsync(dataModel, args.Data);
            }
        }

        /// <summary>
        /// Also takes the data model from the sender, but passes the original message arguments
        /// through unchanged. The task is not awaited here either.
        /// </summary>
        private void DataModelLoadedMethod(object sender, DataModelLoadedMessageArgs args)
        {
            var dataModel = sender as IDataModel;
            if (dataModel != null)
            {
                DataModelChangedAsync(dataModel, args);
            }
        }

        /// <summary>
        /// Hook for derived classes, called on the new messenger before this class registers its
        /// own handlers.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Hook for derived classes, called on the old messenger after this class has removed its
        /// own handlers.
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Only sets the flag. Nothing in this class reads IsInitialized.
        /// </summary>
        public void Initialize()
        {
            IsInitialized = true;
        }

        /// <summary>
        /// Detaches the messenger first so no message can reach the dialogs during teardown. It
        /// then disposes each listed dialog and removes it, which also unsubscribes the
        /// ClosingRequired handler. The DisposeAsync tasks are not awaited.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            Messenger = null;

            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                if (pluginCustomDialog != null)
                {
                    pluginCustomDialog.DisposeAsync();
                }

                RemoveDialog(pluginCustomDialog);
            }
        }

        /// <summary>
        /// Returns the view of the first dialog whose ViewId matches, skipping null entries, or
        /// null when none matches.
        /// </summary>
        public object GetView(Guid guid)
        {
            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                if (guid == pluginCustomDialog?.ViewId)
                {
                    return pluginCustomDialog.GetView();
                }
            }

            return null;
        }

        /// <summary>
        /// Dialogs are notified one after another, each awaited before the next. An exception from
        /// one dialog ends the loop and leaves the rest unnotified.
        /// </summary>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                await pluginCustomDialog.ActiveRoleChangedAsync(dataModel, role).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same sequential pattern as ActiveRoleChangedAsync. Each dialog finishes handling the
        /// change before the next one is called.
        /// </summary>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var pluginCustomDialog in dialogListCopy)
            {
                await pluginCustomDialog.DataModelChangedAsync(dataModel, args).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Null is ignored. The handler is removed before the list entry, so a later
        /// ClosingRequired from the same dialog no longer reaches DialogOnFinished. Only
        /// self-disposing dialogs are disposed here, and other dialogs stay alive for whoever holds
        /// them.
        /// </summary>
        private void RemoveDialog(IPluginCustomDialog dialog)
        {
            if (dialog == null)
            {
                return;
            }

            dialog.ClosingRequired -= DialogOnFinished;
            lock (_dialogListLock)
            {
                _dialogList.Remove(dialog);
            }

            if (dialog is ISelfDisposingPluginCustomDialog dlg)
            {
                dlg.DisposeAsync();
            }
        }

        /// <summary>
        /// Copies the current online state onto the dialog before resuming it. Returns false when
        /// no listed dialog has this ViewId.
        /// </summary>
        public async Task<bool> ResumeViewAsync(Guid guid)
        {
            IPluginCustomDialog pluginCustomDialog = GetCustomDialogById(guid);

            if (pluginCustomDialog != null)
            {
                pluginCustomDialog.IsOnline = IsOnline;

                await pluginCustomDialog.ResumeAsync().ConfigureAwait(false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when no listed dialog has this ViewId; otherwise it returns true after the
        /// dialog's suspend completes.
        /// </summary>
        public async Task<bool> SuspendViewAsync(Guid guid)
        {
            IPluginCustomDialog pluginCustomDialog = GetCustomDialogById(guid);

            if (pluginCustomDialog != null)
            {
                await pluginCustomDialog.SuspendAsync().ConfigureAwait(false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Disposes the matching dialog but does not remove it from the list or unsubscribe from
        /// it. Removal happens only through ClosingRequired or DisposeManaged.
        /// </summary>
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            IPluginCustomDialog pluginCustomDialog = GetCustomDialogById(guid);

            if (pluginCustomDialog != null)
            {
                await pluginCustomDialog.DisposeAsync().ConfigureAwait(false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Linear search over a snapshot that returns the first dialog with the given ViewId, or
        /// null.
        /// </summary>
        private IPluginCustomDialog GetCustomDialogById(Guid guid)
        {
            List<IPluginCustomDialog> dialogListCopy;

            lock (_dialogListLock)
            {
                dialogListCopy = _dialogList.ToList();
            }

            foreach (var dialog in dialogListCopy)
            {
                if (dialog.ViewId == guid)
                {
                    return dialog;
                }
            }

            return null;
        }

        /// <summary>
        /// Handler for each dialog's ClosingRequired event. A sender that is not an
        /// IPluginCustomDialog becomes null, which RemoveDialog ignores.
        /// </summary>
        private void DialogOnFinished(object sender, EventArgs e)
        {
            var dialog = sender as IPluginCustomDialog;

            RemoveDialog(dialog);
        }

        /// <summary>
        /// Empty hook that derived classes may override.
        /// </summary>
        public virtual void SuspendNotifications()
        {
        }

        /// <summary>
        /// Empty hook that derived classes may override.
        /// </summary>
        public virtual void ResumeNotifications()
        {
        }

        /// <summary>
        /// The setup action gets a deferred accessor to the view model and runs before the host
        /// check. The view model is therefore created and configured even when no host service
        /// exists, in which case this returns null instead of the dialog.
        /// </summary>
        public async Task<IPluginCustomDialog> ShowCustomDialogAsync<TView, TViewModel>(Action<Func<IDialogViewModel>> setupViewModelAction)
            where TView : FrameworkElement, new()
            where TViewModel : IDialogViewModel, new()
        {
            SelfDisposingGenericPluginCustomDialog<TView, TViewModel> dialog = new SelfDisposingGenericPluginCustomDialog<TView, TViewModel>(ResolveNeeds);
            setupViewModelAction?.Invoke(() => dialog.GetViewModel());

            return await ShowCustomDialogAsync(dialog).ConfigureAwait(false);
        }

        /// <summary>
        /// The order matters: subscribe to ClosingRequired, add to the list, apply the online
        /// state, run ResolveNeeds, then await the host. Once this method returns, the dialog has
        /// already been removed from the list and, if self-disposing, disposed.
        /// </summary>
        internal async Task<IPluginCustomDialog> ShowCustomDialogAsync(IPluginCustomDialog dialog)
        {
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService == null || dialog == null)
            {
                return null;
            }

            // Subscribing before the dialog is listed or shown ensures that a close request raised
            // at any point removes it again.
            dialog.ClosingRequired += DialogOnFinished;

            lock (_dialogListLock)
            {
                _dialogList.Add(dialog);
            }

            dialog.IsOnline = IsOnline;

            ResolveNeeds?.Invoke(dialog);

            // Everything above this await runs on the caller's thread before the method first
            // yields.
            await TaskContext.ToThreadPool();

            await hostDialogService.ShowCustomDialogAsync(dialog).ConfigureAwait(false);

            // Firing ClosingRequired after the host returns removes the dialog even if it never
            // asked to close. If it already did, RemoveDialog has removed the handler and this
            // call no longer reaches DialogOnFinished.
            dialog.FireClosingRequired();
            return dialog;
        }

        /// <summary>
        /// Returns the chosen result together with the view model's pasted parameters and checked
        /// entries. Both are read even when the result is Cancelled, and both are null when no
        /// matching view model was created.
        /// </summary>
        public async Task<ImportOrPasteParametersCompareResult> ShowImportOrPasteCompareDialogAsync(
            IDedicatedParameterListCopyPasteData data,
            IEnumerable<Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces.IImportOrPasteParameterComparisonEntry> comparisonEntries,
            bool dataIsImportedFromFile)
        {
            // Default used when the dialog closes without Finished or no host is available.
            var result = ImportOrPasteParametersCompareResultValue.Cancelled;
            ImportOrPasteCompareDialogViewModel importOrPasteCompareDialogViewModel = null;

            // The cast throws if args.Object is not an ImportOrPasteParametersCompareResultValue.
            EventHandler<ObjectEventArgs> onFinished = (sender, args) => result = (ImportOrPasteParametersCompareResultValue)args.Object;

            await ShowCustomDialogAsync<ImportOrPasteCompareDialogView, ImportOrPasteCompareDialogViewModel>(modelFunc =>
            {
                importOrPasteCompareDialogViewModel = modelFunc() as ImportOrPasteCompareDialogViewModel;

                if (importOrPasteCompareDialogViewModel == null) return;

                importOrPasteCompareDialogViewModel.Finished += onFinished;

                // The entries are passed as given, so a lazily evaluated sequence is enumerated by
                // the view model, not here.
                importOrPasteCompareDialogViewModel.InitializeData(data, comparisonEntries, dataIsImportedFromFile);
            }).ConfigureAwait(false);

            if (importOrPasteCompareDialogViewModel != null)
            {
                importOrPasteCompareDialogViewModel.Finished -= onFinished;
            }

            return new ImportOrPasteParametersCompareResult(result,
                    importOrPasteCompareDialogViewModel?.PastedDataParameters,
                    importOrPasteCompareDialogViewModel?.CheckedEntries);
        }

        /// <summary>
        /// Prefills the given user name and passes false as the third initial value.
        /// </summary>
        public Task<LoginDialogResult> ShowLoginDialogAsync(string userName, Func<(string, string), LoginDialogResultValue> onLogin, string roleName = null)
        {
            return ShowLoginDialogAsync(onLogin, loginDialogViewModel =>
            {
                loginDialogViewModel.SetInitialValues(userName, string.Empty, false);
            }, roleName);
        }

        /// <summary>
        /// Starts with empty fields and passes true as the third initial value.
        /// </summary>
        public Task<LoginDialogResult> ShowLoginDialogAsync(Func<(string, string), LoginDialogResultValue> onLogin, string roleName = null)
        {
            return ShowLoginDialogAsync(onLogin, (LoginDialogViewModel loginDialogViewModel) =>
            {
                loginDialogViewModel.SetInitialValues(string.Empty, string.Empty, true);
            }, roleName);
        }

        /// <summary>
        /// Shared login flow. The caller's onInitialize runs on the view model before RoleName and
        /// the login callback are set.
        /// </summary>
        private async Task<LoginDialogResult> ShowLoginDialogAsync(Func<(string, string), LoginDialogResultValue> onLogin, Action<LoginDialogViewModel> onInitialize, string roleName)
        {
            LoginDialogViewModel loginDialogViewModel = null;
            LoginDialogResultValue loginDialogResult = LoginDialogResultValue.Canceled;
            string enteredPassword = null;
            string enteredUserName = null;

            EventHandler<ObjectEventArgs> onFinished = (sender, args) =>
            {
                // Uses a nullable as-cast, so an object that is not a LoginDialogResultValue gives
                // Canceled instead of throwing.
                loginDialogResult = args.Object as LoginDialogResultValue? ?? LoginDialogResultValue.Canceled;
            };
            
            await ShowCustomDialogAsync<LoginDialogView, LoginDialogViewModel>(onGetLoginDialogViewModel =>
            {
                loginDialogViewModel = onGetLoginDialogViewModel.Invoke() as LoginDialogViewModel;

                if (loginDialogViewModel == null) return;

                loginDialogViewModel.Finished += onFinished;

                onInitialize(loginDialogViewModel);

                loginDialogViewModel.RoleName = roleName;

                // Credentials are kept only when onLogin returns Done. For example, a wrong
                // attempt that does not return Done leaves both null, and a later correct attempt
                // stores that user name and password. After several successful attempts, the last
                // one wins.
                loginDialogViewModel.LoginCallback = (userName, password) =>
                {
                    LoginDialogResultValue result = onLogin((userName, password));

                    if (result == LoginDialogResultValue.Done)
                    {
                        enteredPassword = password;
                        enteredUserName = userName;
                    }

                    return result;
                };
            }).ConfigureAwait(false);

            if (loginDialogViewModel != null)
            {
                loginDialogViewModel.Finished -= onFinished;
            }

            // User name and password come from the login callback, while the result value comes
            // from Finished. The user name and password are null unless some attempt returned
            // Done.
            return new LoginDialogResult(loginDialogResult, enteredUserName, enteredPassword);
        }

        /// <summary>
        /// Shows a message with only an Ok button. Without a host service the returned task is
        /// already complete and nothing is shown.
        /// </summary>
        public Task ShowMessageDialogAsync(string message, string header, DialogIcon type)
        {
            var hostDialogService = HostDialogService?.Invoke();
            return hostDialogService != null
                ? hostDialogService.ShowMessageDialogAsync(message, header, type, DialogButtons.Ok)
                : Task.CompletedTask;
        }

        /// <summary>
        /// Maps the integer the host returns to the button with the same Id, or null if none
        /// matches. Without a host, it falls back to the first button marked IsCancel. Example:
        /// buttons Yes with Id 1 and No with Id 2 marked IsCancel. The host returns 2 and the
        /// result is No, and with no host the result is also No.
        /// </summary>
        public async Task<DialogButton?> ShowMessageDialogAsync(string message, string header, DialogIcon type, params DialogButton[] dialogButtons)
        {
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService != null)
            {
                int result = await hostDialogService.ShowMessageDialogAsync(message, header, type, dialogButtons).ConfigureAwait(false);
                return dialogButtons?.FirstOrDefault(x => x.Id == result);
            }

            return dialogButtons?.FirstOrDefault(x => x.IsCancel);
        }

        /// <summary>
        /// Same mapping and no-host fallback as the overload above. It also hands the dialog
        /// identifier and the non-rememberable buttons to the host unchanged.
        /// </summary>
        public async Task<DialogButton?> ShowMessageDialogAsync(string message, string header,
            DialogIcon type, DialogButton[] dialogButtons, Guid dialogIdentifier,
            DialogButton[] nonRememberableButtons)
        {
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService != null)
            {
                int result = await hostDialogService.ShowMessageDialogAsync(message, header, type, dialogIdentifier, dialogButtons, nonRememberableButtons).ConfigureAwait(false);
                return dialogButtons?.FirstOrDefault(x => x.Id == result);
            }

            return dialogButtons?.FirstOrDefault(x => x.IsCancel);
        }

        /// <summary>
        /// Materializes the entries once, so the same list goes to both the view model and the
        /// result. A null or empty sequence returns Read at once without showing a dialog, carrying
        /// null or the empty list.
        /// </summary>
        public async Task<ParametersComparisonDialogResult> ShowParametersComparisonDialogAsync(IEnumerable<Commissioning.PlugInEssentials.Interfaces.DataModel.IParameterComparisonEntry> entries, string deviceName, string deviceType, string ipAddressText, string productKey, string firmwareVersion, Version pluginVersion, Action<bool> setIdentifyStateAction)
        {
            var parameterComparisonEntries = entries?.ToList();

            if (parameterComparisonEntries == null || !parameterComparisonEntries.Any())
            {
                return new ParametersComparisonDialogResult(ParametersComparisonDialogResultValue.Read, parameterComparisonEntries);
            }

            ParametersComparisonDialogViewModel parametersComparisonDialogViewModel = null;
            // Abort stays the result when the dialog closes without Finished, or when no host
            // service exists and the dialog is never shown.
            var compareDialogResult = ParametersComparisonDialogResultValue.Abort;

            EventHandler<ObjectEventArgs> onFinished = (_, e) => compareDialogResult = (ParametersComparisonDialogResultValue)e.Object;

            await ShowCustomDialogAsync<ParametersComparisonDialogView, ParametersComparisonDialogViewModel>(modelFunc =>
            {
                parametersComparisonDialogViewModel = modelFunc?.Invoke() as ParametersComparisonDialogViewModel;

                if (parametersComparisonDialogViewModel == null) return;

                parametersComparisonDialogViewModel.Finished += onFinished;

                parametersComparisonDialogViewModel.InitializeData(parameterComparisonEntries, deviceName, deviceType, ipAddressText, productKey, firmwareVersion, pluginVersion, setIdentifyStateAction);
            }).ConfigureAwait(false);

            if (parametersComparisonDialogViewModel != null)
            {
                parametersComparisonDialogViewModel.Finished -= onFinished;
            }

            return new ParametersComparisonDialogResult(compareDialogResult, parameterComparisonEntries);
        }

        /// <summary>
        /// Without a host service the returned task is already complete and the progress dialog is
        /// never shown.
        /// </summary>
        public Task ShowProgressDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IProgressDialog progressDialog)
        {
            var hostDialogService = HostDialogService?.Invoke();
            return hostDialogService != null
                ? hostDialogService.ShowProgressDialogAsync(progressDialog)
                : Task.CompletedTask;
        }
    }
}
