using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.SuiteUI.Contract.Baggage;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.SuiteUI.PlugInSide.Shortcuts;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.CommonUIComponents.CommonClientActions.Helpers;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Logger;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.CommonLib;
using Zallevia.Tool.Drives.Interfaces.Dump;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.LogicBase.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Comparison;
using Zallevia.Tool.Drives.UIBase.Comparison.Interface;
using Zallevia.Tool.Drives.UIBase.Dialogs.Interfaces;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
using Zallevia.Tool.Drives.UIBase.Dialogs.Views;
using Zallevia.Tool.Drives.UIBase.Util;
using Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers;
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.Interfaces.Logic.Firmware;
using Zallevia.Tool.Drives.Interfaces.Logic.CoDeSys;
using Zallevia.Tool.Drives.Interfaces.XmlPickEditor;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels.XML_Editor;
using Zallevia.Tool.Drives.UIBase.Dialogs.Views.XML_Editor;
using Zallevia.Tool.Drives.Interfaces.UserInterface.Form;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.Drives.UIBase.Views.DEBUG;
using Zallevia.Tool.Drives.UIBase.Assistants.InitialParameterisation;
using Zallevia.Tool.Drives.UIBase.Views;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Parameter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Parameter.ComplexProperties.Internal;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Reference;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using MessageArgs = Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs;



namespace Zallevia.Tool.Drives.UIBase
{
    /// <summary>
    /// UI Connector for drives
    /// </summary>
    public abstract class DrivesUserInterface : IUserInterface, INeedLogic, INeedArchitectureSpecific
    {
        #region To be implemented in VM/CMM/AS Shell

        /// <summary>
        /// Returns the password dialog page. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract GenericDialogLazyLoadingWrapper<PasswordDialogPage> CreatePasswordDialogLazyLoadingWrapper();

        /// <summary>
        /// Returns the compare dialog page. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract IDialogLazyLoadingWrapper CreateCompareDialogLazyLoadingWrapper();

        /// <summary>
        /// Returns the compare dialog page. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract IDialogLazyLoadingWrapper CreateEepromMainDeviceComparisonDialogPageLazyLoadingWrapper();

        /// <summary>
        /// Returns the compare dialog page. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract IDialogLazyLoadingWrapper CreateEepromSubDevicesComparisonDialogPageLazyLoadingWrapper();

        /// <summary>
        /// Returns the Drive configuration servo drive device detail page. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract ISideBarContentEntryLazyLoadingWrapper CreateDriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper();

        /// <summary>
        /// Returns the autotuning wizard. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract IPageLazyLoadingWrapper CreateAutotuningWizardLazyLoadingWrapper();

        /// <summary>
        /// Returns the First setup wizard. Used for policy of UI Base
        /// </summary>
        /// <returns></returns>
        protected abstract IPageLazyLoadingWrapper CreateFirstSetupWizardLazyLoadingWrapper();

        /// <summary>
        /// The internal parameter address of the user name
        /// </summary>
        protected abstract InternalParameterAddress UserNameParameterAddress { get; }

        /// <summary>
        /// The methods list page
        /// </summary>
        public abstract IPageLazyLoadingWrapper MethodsListPageLazyLoadingWrapper { get; }

        #endregion



        /// <summary>
        /// List for all pages of this module
        /// </summary>
        private readonly List<IPageLazyLoadingWrapper> _pageList = new List<IPageLazyLoadingWrapper>();

        /// <summary>
        /// List for all Menus of this module.
        /// </summary>
        private readonly List<IToolContextMenuLazyLoadingWrapper> _menuList = new List<IToolContextMenuLazyLoadingWrapper>();

        /// <summary>
        /// List for all dialog pages of this module.
        /// </summary>
        private List<IDialogLazyLoadingWrapper> _dialogList = new List<IDialogLazyLoadingWrapper>();

        /// <summary>
        /// List for all sidebar content entries of this module.
        /// </summary>
        private List<ISideBarContentEntryLazyLoadingWrapper> _sideBarContentEntryList = new List<ISideBarContentEntryLazyLoadingWrapper>();


        /// <summary>
        /// List for all one time dialog pages of this module.
        /// </summary>
        private List<IDialogLazyLoadingWrapper> _oneTimeDialogList = new List<IDialogLazyLoadingWrapper>();

        /// <summary>
        /// The progress lock
        /// </summary>
        private object _progressLock = new object();

        /// <summary>
        /// The parameter page state
        /// </summary>
        private PageState _parameterPageState = PageState.Enabled;

        /// <summary>
        /// The messenger of this tool
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        /// The translation container
        /// </summary>
        private ITranslationContainer _translationContainer;

        /// <summary>
        /// The host services provider
        /// </summary>
        private IHostServicesProvider _hostServicesProvider;

        /// <summary>
        /// The message arguments of the currently shown progress dialog
        /// </summary>
        private RequestProgressDialogMessageArgs _requestProgressDialogMessageArgs;

        /// <summary>
        /// Set once the keyboard focus class handlers have been registered
        /// </summary>
        private static int _classHandlersRegistered;

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="DrivesUserInterface"/> Klasse.
        /// </summary>
        public DrivesUserInterface()
        {
            // RegisterClassHandler is process-wide for the TextBox type, so every TextBox in the
            // application gets this handler, not only the ones on this tool's pages. A class
            // handler cannot be unregistered, so it is registered only once per process.
            if (System.Threading.Interlocked.Exchange(ref _classHandlersRegistered, 1) == 0)
            {
                // The handler methods are static and read the control from the event's sender, so
                // the registration holds no reference to this instance and serves every instance
                // created later. The Interlocked.Exchange above lets only the first constructor
                // call perform both registrations, even when two constructors run at the same time
                // on different threads.
                EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox), UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocusTextBox));
                // This applies to every Selector in the process: combo boxes, list boxes and tab
                // controls alike. Like the TextBox handler, it is added only once per process.
                EventManager.RegisterClassHandler(typeof(Selector), UIElement.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnLostKeyboardFocusSelector));
            }
        }

        /// <summary>
        /// Event that handles the parameter page state change
        /// </summary>
        public event EventHandler<ObjectEventArgs<PageState>> ParameterPageStateChanged;

        /// <summary>
        /// Current progress dialog
        /// </summary>
        public ProgressDialog ProgressDialog { get; set; }

        /// <summary>
        /// Determines whether Debug Mode is enabled.
        /// </summary>
        public virtual bool IsDebugModeEnabled => LogicRequestDelegate?.Invoke()?.IsDebugModeEnabled ?? default;

        /// <summary>
        /// Handles the <see cref="E:LostKeyboardFocus" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyboardFocusChangedEventArgs"/> instance containing the event data.</param>
        private static void OnLostKeyboardFocusTextBox(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When the sender is not a TextBox, or its Text property has no Binding, the
            // expression is null and losing focus changes nothing.
            var bindingExpression = (sender as System.Windows.Controls.TextBox)?.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty);
            // Default is treated like LostFocus because LostFocus is the default trigger of
            // TextBox.Text in WPF. Bindings set to PropertyChanged already push on every change,
            // and Explicit ones are left to their owner. The explicit UpdateSource writes the
            // typed text into the bound source as soon as the box loses keyboard focus.
            if (bindingExpression != null && (bindingExpression.ParentBinding.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus || bindingExpression.ParentBinding.UpdateSourceTrigger == UpdateSourceTrigger.Default))
                bindingExpression.UpdateSource();
        }

        /// <summary>
        /// Handles the <see cref="E:LostKeyboardFocus" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyboardFocusChangedEventArgs"/> instance containing the event data.</param>
        private static void OnLostKeyboardFocusSelector(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only a binding on SelectedItem is considered; bindings on SelectedValue or
            // SelectedIndex are not pushed by this handler.
            var bindingExpression = (sender as Selector)?.GetBindingExpression(Selector.SelectedItemProperty);
            // Unlike the TextBox handler, Default is not accepted here, so only a SelectedItem
            // binding that names LostFocus explicitly is updated when focus leaves the selector.
            if (bindingExpression != null && bindingExpression.ParentBinding.UpdateSourceTrigger == UpdateSourceTrigger.LostFocus)
                bindingExpression.UpdateSource();
        }

        /// <summary>
        /// Der Messenger dieses Tools.
        /// </summary>
        public IMessenger Messenger
        {
            // Returns the messenger last assigned, which is null until the host sets one.
            get { return _messenger; }
            set
            {
                // Deregistration runs against the old messenger, because the field is replaced
                // only after this block. On the first assignment the old value is null and every
                // ?. call is skipped.
                Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, OnDataModelLoaded);
                Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, OnActiveRoleChanged);
                Messenger?.Deregister<MessageArgs>(MessageTypeDefines.InternalParametersChanged, OnInternalParametersChanged);
                Messenger?.Deregister<InfoBoxMessageArgs>(MessageTypeDefines.ShowInfoBox, OnShowInfoBox);
                Messenger?.Deregister<InfoBoxWithExpanderMessageArgs>(MessageTypeDefines.ShowInfoBoxWithExpander, OnShowInfoBoxWithExpander);
                Messenger?.Deregister<SuiteNotificationMessageArgs>(MessageTypeDefines.ShowSuiteNotification, OnShowSuiteNotification);
                
                // The request handlers removed here must match the list registered below entry for
                // entry. A request added to one block has to be added to the other as well, or it
                // stays attached to a replaced messenger or is never attached.
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowUserSyncConfiguration, ShowUserSyncConfiguration);
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowMainDeviceEepromComparisonDialog, ShowMainDeviceEepromComparisonDialog);
                Messenger?.DeregisterRequest<SubDevicesEepromComparisonButtons>(MessageTypeDefines.ShowSubDevicesEepromComparisonDialog, ShowSubDevicesEepromComparisonDialog);
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideDeviceValues, ShowUserOverrideDeviceValues);
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideProjectValues, ShowUserOverrideProjectValues);
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideProjectValuesInvalidParameters, ShowUserOverrideProjectValuesInvalidParameters);
                Messenger?.DeregisterRequest<ButtonState>(MessageTypeDefines.ShowStayOfflineInvalidParameters, ShowStayOfflineInvalidParameters);
                Messenger?.DeregisterRequest<EmptyConfigurationButtons>(MessageTypeDefines.ShowUserEmptyConfigurations, ShowUserEmptyConfigurations);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.ShowUserConnectAndTransferToDevice, ShowUserConnectAndTransferToDevice);
                Messenger?.DeregisterRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog, ShowMessageBoxDialog);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.ShowProgressDialog, ShowProgressDialog);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.InvalidClosedLoopData, InvalidClosedLoopData);
                Messenger?.DeregisterRequest<string>(MessageTypeDefines.ShowPasswordInvalid, ShowPasswordInvalid);
                Messenger?.DeregisterRequest<KeyValuePair<string, string>>(MessageTypeDefines.ShowUserNamePasswordInvalid, ShowUserNamePasswordInvalid);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion, AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestionMethod);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.AskUserForSoftwareLimitsChangedQuestion, AskUserForSoftwareLimitsChangedQuestionMethod);
                Messenger?.DeregisterRequest<bool>(MessageTypeDefines.ShowUnsavedChangesToDeviceDetectedDialog, AskUserForStoreOnDevice);
                // Assigning null detaches this instance from the old messenger and leaves it
                // without one, because every registration call below is then skipped.
                _messenger = value;
                // Setting the same messenger a second time runs the deregistration block on it
                // first and then registers the same handlers again.
                Messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, OnDataModelLoaded);
                Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, OnActiveRoleChanged);
                Messenger?.Register<MessageArgs>(MessageTypeDefines.InternalParametersChanged, OnInternalParametersChanged);
                Messenger?.Register<InfoBoxMessageArgs>(MessageTypeDefines.ShowInfoBox, OnShowInfoBox);
                Messenger?.Register<InfoBoxWithExpanderMessageArgs>(MessageTypeDefines.ShowInfoBoxWithExpander, OnShowInfoBoxWithExpander);
                Messenger?.Register<SuiteNotificationMessageArgs>(MessageTypeDefines.ShowSuiteNotification, OnShowSuiteNotification);
                
                // Seventeen request types are registered. Their handlers reply through the
                // request's AnswerMethod, some on the thread that delivered the request and some
                // later from a pool thread.
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowUserSyncConfiguration, ShowUserSyncConfiguration);
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowMainDeviceEepromComparisonDialog, ShowMainDeviceEepromComparisonDialog);
                Messenger?.RegisterRequest<SubDevicesEepromComparisonButtons>(MessageTypeDefines.ShowSubDevicesEepromComparisonDialog, ShowSubDevicesEepromComparisonDialog);
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideDeviceValues, ShowUserOverrideDeviceValues);
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideProjectValues, ShowUserOverrideProjectValues);
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowUserOverrideProjectValuesInvalidParameters, ShowUserOverrideProjectValuesInvalidParameters);
                Messenger?.RegisterRequest<ButtonState>(MessageTypeDefines.ShowStayOfflineInvalidParameters, ShowStayOfflineInvalidParameters);
                Messenger?.RegisterRequest<EmptyConfigurationButtons>(MessageTypeDefines.ShowUserEmptyConfigurations, ShowUserEmptyConfigurations);
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.ShowUserConnectAndTransferToDevice, ShowUserConnectAndTransferToDevice);
                Messenger?.RegisterRequest<DialogButton>(MessageTypeDefines.ShowMessageBoxDialog, ShowMessageBoxDialog);
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.ShowProgressDialog, ShowProgressDialog);
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.InvalidClosedLoopData, InvalidClosedLoopData);
                Messenger?.RegisterRequest<string>(MessageTypeDefines.ShowPasswordInvalid, ShowPasswordInvalid);
                Messenger?.RegisterRequest<KeyValuePair<string, string>>(MessageTypeDefines.ShowUserNamePasswordInvalid, ShowUserNamePasswordInvalid);
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestion, AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestionMethod);
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.AskUserForSoftwareLimitsChangedQuestion, AskUserForSoftwareLimitsChangedQuestionMethod);
                // The ShowUnsavedChangesToDeviceDetectedDialog request is served by
                // AskUserForStoreOnDevice.
                Messenger?.RegisterRequest<bool>(MessageTypeDefines.ShowUnsavedChangesToDeviceDetectedDialog, AskUserForStoreOnDevice);
            }
        }


        /// <summary>
        /// Turns a suite notification request into a host notification. Each pair's Value is passed
        /// as the first argument and its Key as the second argument of SimpleNotificationAction.
        /// </summary>
        private void OnShowSuiteNotification(SuiteNotificationMessageArgs obj)
        {
            // Any non-null action collection takes this branch and yields one action per pair in
            // enumeration order. An empty collection gives a notification with an empty action
            // array.
            if (obj?.NotificationActions != null)
            {
                IList<INotificationAction> notificationActions = new List<INotificationAction>();
                foreach (var pair in obj.NotificationActions)
                {
                    notificationActions.Add(new SimpleNotificationAction(pair.Value, pair.Key));
                }
                // NotificationService is fetched lazily from HostServicesProvider; when no service
                // is available, the ?. drops the notification without an error.
                NotificationService?.AddNotification(new SimpleNotification(obj.HeaderKey, obj.ContentKey, notificationActions.ToArray()));
                return;
            }
            else
                if (obj != null)
                {
                    // Without an action collection only header and content are passed. A null
                    // argument reaches neither branch and adds nothing.
                    NotificationService?.AddNotification(new SimpleNotification(obj.HeaderKey, obj.ContentKey));
                }
        }

        /// <summary>
        /// Asks whether unsaved device changes should be saved and answers true for Save and false
        /// for any other outcome.
        /// </summary>
        private void AskUserForStoreOnDevice(RequestMessageArgs<bool> requestMessageArgs)
        {
            // The initial -1 is always overwritten by the dialog result before it is compared.
            int dialogResult = -1;
            // The task is discarded, so this method returns before the dialog appears and the
            // answer is delivered later from the pool thread.
            _ = Task.Run(() =>
            {
                // The Save button carries the id (int)ButtonState.Yes and Don't Save carries
                // (int)ButtonState.No. The returned integer is compared with these ids, not with a
                // DialogResult value.
                var abc = HostDialogService.ShowMessageDialogAsync(Translation.UnsavedChangesToDeviceDetectedMessageText,
                                                                  Translation.UnsavedChangesToDeviceDetectedTitleText,
                                                                  DialogIcon.Question,
                                                                  new DialogButton(Translation.CmmtAsUserInterfaceDialogSave, (int)ButtonState.Yes, true),
                                                                  new DialogButton(Translation.CmmtAsUserInterfaceDialogDontSave, (int)ButtonState.No, false, true));
                // Wait blocks only the pool thread; the thread that delivered the request is
                // already free.
                abc.Wait();
                dialogResult = abc.Result;


                // Example: clicking Save returns (int)ButtonState.Yes and the answer is true;
                // clicking Don't Save, or any other returned id, gives false.
                requestMessageArgs.AnswerMethod(dialogResult==(int)ButtonState.Yes);
            });
        }

        /// <summary>
        /// Asks for both user name and password after a login was rejected. It answers the entered
        /// pair, or (null, null) when no usable input comes back.
        /// </summary>
        private void ShowUserNamePasswordInvalid(RequestMessageArgs<KeyValuePair<string, string>> requestMessageArgs)
        {
            // hasError is set inside the dispatcher call when the wrapper's view model is not a
            // PasswordDialogPageViewModel; the dialog is then not shown and the request is
            // answered with (null, null).
            bool hasError = false;

            PasswordDialogPageViewModel dialogResultViewModel = null;
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                // Reading the property creates and registers the wrapper on first use. Initialise
                // runs before ViewModel is read, so the type check below sees the initialised view
                // model.
                PasswordDialogPageLazyLoadingWrapper.Initialise();
                if (PasswordDialogPageLazyLoadingWrapper.ViewModel is PasswordDialogPageViewModel passwordDialogPageViewModel)
                {
                    // The wrapper is kept in a field and reused for every password request, so
                    // user name and password are cleared here to drop input from an earlier
                    // dialog. The name stays editable here, unlike in ShowPasswordInvalid, where
                    // it is fixed.
                    passwordDialogPageViewModel.IsUserNameEditable = true;
                    passwordDialogPageViewModel.UserName = null;
                    passwordDialogPageViewModel.Password = null;
                    passwordDialogPageViewModel.InfoText = Translation.DialogUserUnknownMessageText;
                }
                else
                {
                    hasError = true;
                }
            });

            if (!hasError)
            {
                // Both password handlers share one wrapper instance, so the caption is set again
                // on every call to tell the two dialogs apart.
                PasswordDialogPageLazyLoadingWrapper.Caption = Translation.LoginDataInvalidMessageTitleText;
                // The handler keeps the view model passed with Finished. If Finished never fires
                // or passes another type, dialogResultViewModel stays null and the request is
                // answered with (null, null).
                EventHandler<ObjectEventArgs> handler = (sender, objectEventArgs) =>
                {
                    dialogResultViewModel = objectEventArgs.Object as PasswordDialogPageViewModel;
                };

                // The handler is attached only while this dialog is shown and removed after the
                // wait, so a later request on the shared wrapper does not write into this call's
                // local.
                PasswordDialogPageLazyLoadingWrapper.Finished += handler;
                // Wait blocks the thread that delivered the request until the dialog task
                // completes. Unlike the Task.Run handlers, the answer is sent from this same
                // thread.
                HostDialogService.ShowCustomDialogAsync(PasswordDialogPageLazyLoadingWrapper).Wait();
                PasswordDialogPageLazyLoadingWrapper.Finished -= handler;
                if (dialogResultViewModel == null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(new KeyValuePair<string, string>(null, null));
                    return;
                }
                string userName = null;
                string password = null;
                // The entered values are read on the UI thread, in the same way the view model was
                // prepared.
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    userName = dialogResultViewModel?.UserName;
                    password = dialogResultViewModel?.Password;
                });

                // Only the password decides. A null password answers (null, null), while a null
                // user name with a non-null password is still passed on. Example: a name left null
                // and the password abc yield the pair (null, abc).
                if (password == null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(new KeyValuePair<string, string>(null, null));
                    return;
                }

                requestMessageArgs?.AnswerMethod?.Invoke(new KeyValuePair<string, string>(userName, password));
                return;
            }

            // Reached only when the view model could not be prepared before showing.
            requestMessageArgs?.AnswerMethod?.Invoke(new KeyValuePair<string, string>(null, null));
        }

        /// <summary>
        /// Asks again for the current user's password after it was rejected and answers the entered
        /// password, or null when none comes back.
        /// </summary>
        private void ShowPasswordInvalid(RequestMessageArgs<string> requestMessageArgs)
        {
            bool hasError = false;
            // The user name is read on the calling thread from the logic's tool value at
            // UserNameParameterAddress. Any null along the ?. chain leaves it null, and the dialog
            // then shows an empty name.
            var userName = LogicRequestDelegate?.Invoke()?.GetToolValue(UserNameParameterAddress)?.BindableValueText;

            PasswordDialogPageViewModel dialogResultViewModel = null;
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                PasswordDialogPageLazyLoadingWrapper.Initialise();
                if (PasswordDialogPageLazyLoadingWrapper.ViewModel is PasswordDialogPageViewModel passwordDialogPageViewModel)
                {
                    // The name is shown read-only, so the answer carries only the password.
                    passwordDialogPageViewModel.IsUserNameEditable = false;
                    passwordDialogPageViewModel.UserName = userName;
                    passwordDialogPageViewModel.Password = null;
                    passwordDialogPageViewModel.InfoText = Translation.DialogPasswordIsinvalidMessageText;
                }
                else
                {
                    hasError = true;
                }
            });

            if (!hasError)
            {
                // This wrapper is shared with ShowUserNamePasswordInvalid, so the caption is set
                // again on every call.
                PasswordDialogPageLazyLoadingWrapper.Caption = Translation.PasswordInvalidMessageTitleText;
                EventHandler<ObjectEventArgs> handler = (sender, objectEventArgs) =>
                {
                    dialogResultViewModel = objectEventArgs.Object as PasswordDialogPageViewModel;
                };

                PasswordDialogPageLazyLoadingWrapper.Finished += handler;
                HostDialogService.ShowCustomDialogAsync(PasswordDialogPageLazyLoadingWrapper).Wait();
                PasswordDialogPageLazyLoadingWrapper.Finished -= handler;
                // A missing view model from Finished is answered with null, the same as a null
                // password below.
                if (dialogResultViewModel == null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(null);
                    return;
                }
                string password = null;
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    password = dialogResultViewModel?.Password;
                });

                // An empty string is not null and is passed on as the password.
                if (password == null)
                {
                    requestMessageArgs?.AnswerMethod?.Invoke(null);
                    return;
                }

                requestMessageArgs?.AnswerMethod?.Invoke(password);
                return;
            }

            // Reached only when the view model could not be prepared before showing.
            requestMessageArgs?.AnswerMethod?.Invoke(null);
        }

        private void ShowProgressDialog(RequestMessageArgs<bool> obj)
        {
            // The argument is stored in a field, so only one progress request is tracked at a
            // time. A later request replaces it and detaches the handlers of the earlier request.
            var previousRequestProgressDialogMessageArgs = _requestProgressDialogMessageArgs;
            _requestProgressDialogMessageArgs = obj as RequestProgressDialogMessageArgs;
            // The HasCompleted container is required because its HasCompletedChanged event later
            // closes the dialog through FireCompletedAsync. Without it the request is answered
            // false and no dialog is shown.
            if (_requestProgressDialogMessageArgs?.HasCompletedContainer == null)
            {
                _requestProgressDialogMessageArgs?.AnswerMethod?.Invoke(false);
                return;
            }

            // Removing the earlier request's handlers keeps its header and text updates from
            // changing the new dialog's caption and message.
            if (previousRequestProgressDialogMessageArgs != null)
            {
                if (previousRequestProgressDialogMessageArgs.HasCompletedContainer != null)
                    previousRequestProgressDialogMessageArgs.HasCompletedContainer.HasCompletedChanged -= HasCompletedContainerOnHasCompletedChanged;
                if (previousRequestProgressDialogMessageArgs.HeaderValueContainer != null)
                    previousRequestProgressDialogMessageArgs.HeaderValueContainer.ValueChanged -= HeaderValueContainerValueChanged;
                if (previousRequestProgressDialogMessageArgs.TextValueContainer != null)
                    previousRequestProgressDialogMessageArgs.TextValueContainer.ValueChanged -= TextValueContainerValueChanged;
            }

            // HasCompletedChanged is always subscribed, while header and text are optional and
            // followed only when their containers exist.
            _requestProgressDialogMessageArgs.HasCompletedContainer.HasCompletedChanged += HasCompletedContainerOnHasCompletedChanged;
            if (_requestProgressDialogMessageArgs.HeaderValueContainer != null)
                _requestProgressDialogMessageArgs.HeaderValueContainer.ValueChanged += HeaderValueContainerValueChanged;
            if (_requestProgressDialogMessageArgs.TextValueContainer != null)
                _requestProgressDialogMessageArgs.TextValueContainer.ValueChanged += TextValueContainerValueChanged;
            // An open progress dialog is marked completed and its completion is awaited before a
            // new one replaces it. The ProgressDialog property therefore holds only the newest
            // dialog once the older one has been completed.
            if (ProgressDialog != null)
            {
                ProgressDialog.HasCompleted = true;
                ProgressDialog?.FireCompletedAsync().Wait();
            }

            // The cancel callback comes from the request. The initial caption and message are the
            // containers' current values, or null when a container is absent.
            ProgressDialog = new ProgressDialog(_requestProgressDialogMessageArgs?.CancelCallback)
            {
                Caption = _requestProgressDialogMessageArgs.HeaderValueContainer?.Value,
                Message = _requestProgressDialogMessageArgs.TextValueContainer?.Value,
                IsCancelPossible = _requestProgressDialogMessageArgs.IsCancelPossible
            };
            // The answer true is sent only after the host's ShowProgressDialogAsync task
            // completes, and this thread blocks until then.
            HostDialogService.ShowProgressDialogAsync(ProgressDialog).Wait();
            _requestProgressDialogMessageArgs.AnswerMethod?.Invoke(true);
        }

        /// <summary>
        /// remove the event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void HasCompletedContainerOnHasCompletedChanged(object sender, EventArgs eventArgs)
        {
            // Triggers completion of the current dialog, then unsubscribes itself from the
            // container that raised the event and removes the value handlers of the stored
            // request.
            var senderAsHasCompletedContainer = sender as HasCompletedContainer;
            // The completion task is not awaited, so this handler returns without waiting for the
            // dialog to close.
            ProgressDialog?.FireCompletedAsync();
            // The handler removes itself from the container that raised the event, whichever
            // request that container belongs to.
            if (senderAsHasCompletedContainer != null)
                senderAsHasCompletedContainer.HasCompletedChanged -= HasCompletedContainerOnHasCompletedChanged;
            // The containers are read from the field, not from the request that owned sender. When a
            // newer request replaces the field, ShowProgressDialog detaches the old request's
            // handlers.
            if (_requestProgressDialogMessageArgs.HeaderValueContainer != null)
                _requestProgressDialogMessageArgs.HeaderValueContainer.ValueChanged -= HeaderValueContainerValueChanged;
            if (_requestProgressDialogMessageArgs.TextValueContainer != null)
                _requestProgressDialogMessageArgs.TextValueContainer.ValueChanged -= TextValueContainerValueChanged;
        }

        /// <summary>
        /// Header Value Container value changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void HeaderValueContainerValueChanged(object sender, EventArgs eventArgs)
        {
            // The caption follows every change of the header container. A sender that is not a
            // TextValueContainer sets the caption to null.
            var senderAsTextValueContainer = sender as TextValueContainer;
            ProgressDialog.Caption = senderAsTextValueContainer?.Value;
        }

        /// <summary>
        /// Text value container value changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void TextValueContainerValueChanged(object sender, EventArgs eventArgs)
        {
            // The message text follows every change of the text container, with the same null rule
            // as the caption.
            var senderAsTextValueContainer = sender as TextValueContainer;
            ProgressDialog.Message = senderAsTextValueContainer?.Value;
        }

        /// <summary>
        /// Show message box on the UI and answer with the pressed button
        /// </summary>
        /// <param name="obj"></param>
        private void ShowMessageBoxDialog(RequestMessageArgs<DialogButton> obj)
        {
            // Only RequestMessageBoxMessageArgs carries text, header, icon and buttons. Any other
            // request returns here without an answer.
            if (!(obj is RequestMessageBoxMessageArgs messageArgs))
                return;
            int result = -1;
            // The task is not awaited: the method returns at once and the pressed button is
            // answered later from the pool thread.
            Task.Run(() =>
                     {
                         // Text, header, icon and buttons are taken unchanged from the request, so
                         // the sender chooses the ids that can come back.
                         var abc = HostDialogService.ShowMessageDialogAsync(messageArgs.Text, messageArgs.Header, messageArgs.DialogIcon, messageArgs.DialogButtons);
                         abc.Wait();
                         result = abc.Result;
                         // The returned id is mapped back to the request's own DialogButton.
                         // FirstOrDefault picks the first button with that id and gives null when
                         // no button has it. Example: with buttons of ids 6 and 7 and a result of
                         // 7, the second button is answered.
                         messageArgs.AnswerMethod(messageArgs.DialogButtons.FirstOrDefault(x => x.Id == result));
                     }
            );
        }

        /// <summary>
        /// Question if all distance based values should be reseted by a user unit change
        /// </summary>
        /// <param name="requestMessageArgs">Mesagearguments</param>
        private void AskUserForResetAllDistanceBasedValuesByUserUnitChangedQuestionMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // The task is need to avoid deadlocks on request binding
            int result = -1;
            Task.Run(() =>
            {
                // Uses the host's predefined Yes/No button set, so the result is compared with
                // (int)DialogResult.Yes below, not with a ButtonState.
                var abc = HostDialogService.ShowMessageDialogAsync(
                                                                  Translation.CmmtAsUserInterfaceResetQuestionText,
                                                                  Translation.CmmtAsUserInterfaceResetQuestionTitleText,
                                                              DialogIcon.Question,
                                                                  DialogButtons.YesNo);
                abc.Wait();
                result = abc.Result;
                // Yes answers true; No, or any other returned id, answers false.
                requestMessageArgs.AnswerMethod(result == (int)DialogResult.Yes);
            });
        }

        /// <summary>
        /// Question if the software limits should be reseted by a new encoder resolution
        /// </summary>
        /// <param name="requestMessageArgs">Mesagearguments</param>

        private void AskUserForSoftwareLimitsChangedQuestionMethod(RequestMessageArgs<bool> requestMessageArgs)
        {
            // The task is need to avoid deadlocks on request binding
            int result = -1;
            Task.Run(() =>
            {
                // Same Yes/No pattern as the reset question above, but with the software limit
                // texts.
                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceResetSoftwareLimitsQuestionText,
                                                              Translation.CmmtAsUserInterfaceResetSoftwareLimitsQuestionTitleText,
                                                              DialogIcon.Question,
                                                              DialogButtons.YesNo);
                abc.Wait();
                result = abc.Result;
                // True only when the result equals (int)DialogResult.Yes.
                requestMessageArgs.AnswerMethod(result == (int)DialogResult.Yes);
            });
        }

        /// <summary>
        /// Show comparison dialog with don't show again option
        /// </summary>
        /// <param name="requestMessageArgs">Message arguments</param>
        private void ShowUserSyncConfiguration(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            // The wrapper is created on first use and initialised on the calling thread, while its
            // caption is set on the UI thread.
            CompareDialogPageLazyLoadingWrapper.Initialise();

            ApplicationDispatcher.Current?.Invoke(() =>
            {
                CompareDialogPageLazyLoadingWrapper.Caption = Translation.CmmtAsUserInterfaceParameterSynchronizationText;
            });

            // Cancel is the answer whenever the dialog finishes without passing a ButtonState.
            ButtonState compareDialogResult = ButtonState.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The as-conversion to ButtonState? unboxes a boxed ButtonState and yields null
                // for anything else. Example: Finished with Object set to ButtonState.Yes answers
                // Yes, while an Object of another type answers Cancel.
                EventHandler<ObjectEventArgs> handler = (sender, objectEventArgs) =>
                {
                    compareDialogResult = (objectEventArgs.Object as ButtonState?) ?? ButtonState.Cancel;
                };
                // Attached just before showing and removed after the wait, so only the result of
                // this dialog reaches compareDialogResult.
                CompareDialogPageLazyLoadingWrapper.Finished += handler;
                // Waiting inside the task blocks the pool thread rather than the thread that
                // delivered the request.
                HostDialogService.ShowCustomDialogAsync(CompareDialogPageLazyLoadingWrapper).Wait();
                CompareDialogPageLazyLoadingWrapper.Finished -= handler;
                ApplicationDispatcher.Current?.Invoke(() =>
                {
                    // The wrapper is disposed after each use but stays in its field and in
                    // DialogList. The next request starts by calling Initialise on the same
                    // instance.
                    CompareDialogPageLazyLoadingWrapper.Dispose();
                });
                // AnswerMethod is called from the pool thread after the dialog has been disposed.
                requestMessageArgs.AnswerMethod(compareDialogResult);
            });
        }

        /// <summary>
        /// Compares the controller data read online with the data stored in the device EEPROM and
        /// answers the ButtonState the user picked. The request must be an
        /// EepromMainDeviceComparisonRequestMessageArgs, because each direct cast throws
        /// InvalidCastException for any other type.
        /// </summary>
        private void ShowMainDeviceEepromComparisonDialog(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            var nocCodeControllerUser = ((EepromMainDeviceComparisonRequestMessageArgs)requestMessageArgs).NocCodeControllerOnline;
            var partNumberControllerUser = ((EepromMainDeviceComparisonRequestMessageArgs)requestMessageArgs).PartNumberControllerOnline;
            // The controller image is looked up by NOC code. When LogicRequestDelegate is null,
            // the ?. short-circuits the whole chain and the image is null.
            var imageControllerUser = LogicRequestDelegate?.Invoke().DriveComponentService.FindControllerImage(nocCodeControllerUser);
            var nocCodeControllerEeprom = ((EepromMainDeviceComparisonRequestMessageArgs)requestMessageArgs).NocCodeDeviceEEPROM;
            var partNumberControllerEeprom = ((EepromMainDeviceComparisonRequestMessageArgs)requestMessageArgs).PartNumberDeviceEEPROM;
            var imageControllerEeprom = LogicRequestDelegate?.Invoke().DriveComponentService.FindControllerImage(nocCodeControllerEeprom);

            // Initialise, caption and InitialiseValues all run on the UI thread. The view model
            // must be an EepromMainDeviceCompareDialogPageViewModel or the cast throws; the six
            // values go in the order online NOC code, part number and image, then EEPROM NOC code,
            // part number and image.
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.Initialise();
                EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.Caption = Translation.EepromComparisonDialogTitle;
                ((EepromMainDeviceCompareDialogPageViewModel)EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.ViewModel).InitialiseValues(
                    nocCodeControllerUser, partNumberControllerUser, imageControllerUser, nocCodeControllerEeprom, partNumberControllerEeprom, imageControllerEeprom);
            });

            // Cancel is answered when Finished passes no ButtonState.
            ButtonState compareDialogResult = ButtonState.Cancel;

            EventHandler<ObjectEventArgs> handler = (sender, objectEventArgs) =>
            {
                compareDialogResult = (objectEventArgs.Object as ButtonState?) ?? ButtonState.Cancel;
            };
            EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.Finished += handler;
            // No Task.Run is used here, so the calling thread blocks until the dialog completes.
            // The ?. skips the wait when no task is returned.
            HostDialogService.ShowCustomDialogAsync(EepromMainDeviceComparisonDialogPageLazyLoadingWrapper)?.Wait();
            EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.Finished -= handler;
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                // Disposed after every use; the cached wrapper is initialised again on the next
                // request.
                EepromMainDeviceComparisonDialogPageLazyLoadingWrapper.Dispose();
            });
            // The answer is sent on the thread that delivered the request.
            requestMessageArgs.AnswerMethod(compareDialogResult);
        }

        /// <summary>
        /// Compares the motor data of the user project with the motor data stored in the EEPROM and
        /// answers which side the user chose. The same direct-cast precondition applies as for the
        /// main device comparison.
        /// </summary>
        private void ShowSubDevicesEepromComparisonDialog(RequestMessageArgs<SubDevicesEepromComparisonButtons> requestMessageArgs)
        {
            var nocCodeMotorUserProject = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).NocCodeMotorUserProject;
            var partNumberMotorUserProject = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).PartNumberMotorUserProject;
            // Motor images are looked up by NOC code, with the same null short-circuit as the
            // controller images.
            var imageMotorUserProject = LogicRequestDelegate?.Invoke().DriveComponentService.FindMotorImage(nocCodeMotorUserProject);
            // Both sides use the same fallback and display texts; only NOC code, part number and
            // image differ between them.
            var fallbackTextUserProject = Translation.EepromComparisonDialogMotorFallbackText;
            var displayNameUserProject = Translation.EepromComparisonDialogMotorText;

            var nocCodeMotorEeprom = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).NocCodeMotorEeprom;
            var partNumberMotorEeprom = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).PartNumberMotorEeprom;
            var imageMotorEeprom = LogicRequestDelegate?.Invoke().DriveComponentService.FindMotorImage(nocCodeMotorEeprom);
            var fallbackTextUserEeprom = Translation.EepromComparisonDialogMotorFallbackText;
            var displayNameUserEeprom = Translation.EepromComparisonDialogMotorText;

            // Comparison settings and warning message are handed to the view model unchanged.
            var comparisonSettings = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).ComparisonSettings;
            var warningMessage = ((EepromSubDevicesComparisonRequestMessageArgs)requestMessageArgs).WarningMessage;

            // The view model receives a list with one pair of five-field tuples, project first and
            // EEPROM second. Each tuple is ordered NOC code, part number, image bytes, fallback
            // text and display name.
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.Initialise();
                EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.Caption = Translation.EepromComparisonDialogTitle;
                ((EepromSubDevicesCompareDialogPageViewModel)EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.ViewModel).InitialiseValues(
                    new List<Tuple<Tuple<string, string, byte[], string, string>, Tuple<string, string, byte[], string, string>>>
                        {
                            new Tuple<Tuple<string, string, byte[], string, string>, Tuple<string, string, byte[], string, string>>(
                                new Tuple<string, string, byte[], string, string>(
                                                                                  nocCodeMotorUserProject,
                                                                                  partNumberMotorUserProject,
                                                                                  imageMotorUserProject,
                                                                                  fallbackTextUserProject,
                                                                                  displayNameUserProject),
                                new Tuple<string, string, byte[], string, string>(
                                                                                  nocCodeMotorEeprom,
                                                                                  partNumberMotorEeprom,
                                                                                  imageMotorEeprom,
                                                                                  fallbackTextUserEeprom,
                                                                                  displayNameUserEeprom))
                        },
                    comparisonSettings, warningMessage);
            });

            // The default here is UserProject, not Cancel, so a dialog that finishes without a
            // SubDevicesEepromComparisonButtons value selects the user project.
            SubDevicesEepromComparisonButtons compareDialogResult = SubDevicesEepromComparisonButtons.UserProject;

            EventHandler<ObjectEventArgs> handler = (sender, objectEventArgs) =>
            {
                // Example: Finished with a boxed SubDevicesEepromComparisonButtons value answers
                // that value, while a null Object answers UserProject.
                compareDialogResult = (objectEventArgs.Object as SubDevicesEepromComparisonButtons?) ?? SubDevicesEepromComparisonButtons.UserProject;
            };
            EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.Finished += handler;
            // Blocks the calling thread, like the main device comparison.
            HostDialogService.ShowCustomDialogAsync(EepromSubDevicesComparisonDialogPageLazyLoadingWrapper)?.Wait();
            EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.Finished -= handler;
            ApplicationDispatcher.Current?.Invoke(() =>
            {
                // Disposed on the UI thread after each use, while the instance stays cached for
                // the next request.
                EepromSubDevicesComparisonDialogPageLazyLoadingWrapper.Dispose();
            });
            requestMessageArgs.AnswerMethod(compareDialogResult);
        }

        /// <summary>
        /// Let the user decide, if connect and write data or stay offline
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowUserConnectAndTransferToDevice(RequestMessageArgs<bool> requestMessageArgs)
        {
            var result = -1;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceWriteProjektDataQuestionText,
                                                                  Translation.CmmtAsUserInterfaceWriteProjektDataQuestionTitleText,
                                                                DialogIcon.Question,
                                                                  DialogButtons.YesNo);
                abc.Wait();
                result = abc.Result;
                // True only for (int)DialogResult.Yes; No and any other id give false.
                requestMessageArgs.AnswerMethod(result == (int)DialogResult.Yes);
            });
        }

        /// <summary>
        /// Let the user decide, if the changed limits should be copied
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void InvalidClosedLoopData(RequestMessageArgs<bool> requestMessageArgs)
        {
            var result = -1;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // Uses the warning icon, unlike the question icon of the other Yes/No prompts.
                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceInvalidClosedLoopQuestionText,
                                                                  Translation.CmmtAsUserInterfaceInvalidClosedLoopQuestionTitleText,
                                                              DialogIcon.Warning,
                                                                  DialogButtons.YesNo);
                abc.Wait();
                result = abc.Result;
                // Yes answers true; every other returned id answers false.
                requestMessageArgs.AnswerMethod(result == (int)DialogResult.Yes);
            });
        }

        /// <summary>
        /// Let the user decide, what to do if offline data are written
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowUserOverrideDeviceValues(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            // Offers to write the project to the device or to stay offline, and maps the chosen
            // button id to a ButtonState.
            DialogResult result = DialogResult.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The write button carries the id (int)DialogResult.Yes and the stay offline
                // button carries (int)DialogResult.Cancel; the switch below reads these ids back.
                var buttonStay = new DialogButton(Translation.CmmtAsUserInterfaceWriteToDeviceText, (int)DialogResult.Yes, true);
                var buttonNo = new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, (int)DialogResult.Cancel, false, true);

                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceNoParametrisationProjectToDeviceText,
                                                                  Translation.CmmtAsUserInterfaceNoParametrisationProjectToDeviceTitleText,
                                                                  DialogIcon.Info,
                                                                  buttonStay,
                                                                  buttonNo);
                abc.Wait();
                // The cast accepts any integer, so an id that matches neither case falls through
                // the switch.
                result = (DialogResult)abc.Result;


                // Cancel is the default for any id the switch does not handle.
                ButtonState dialogBoolResult = ButtonState.Cancel;
                switch (result)
                {
                    case DialogResult.Cancel:
                        // stay offline
                        dialogBoolResult = ButtonState.Cancel;
                        break;
                    // Writing to the device is answered as ButtonState.No. Example: clicking the
                    // write button returns (int)DialogResult.Yes, which becomes ButtonState.No.
                    case DialogResult.Yes:
                        // Write data
                        dialogBoolResult = ButtonState.No;
                        break;
                }

                // Answered from the pool thread after the dialog closes.
                requestMessageArgs.AnswerMethod(dialogBoolResult);
            });
        }

        /// <summary>
        /// Let the user decide, what to do if online data cannot be written
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowUserOverrideProjectValues(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            // Offers to read the device values into the project or to stay offline, and maps the
            // chosen id to a ButtonState.
            DialogResult result = DialogResult.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The read button carries (int)DialogResult.No, so the switch matches
                // DialogResult.No for it.
                var buttonWrite = new DialogButton(Translation.CmmtAsUserInterfaceReadFromDeviceText, (int)DialogResult.No, true);
                var buttonNo = new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, (int)DialogResult.Cancel, false, true);

                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceNoParametrisationDeviceToProjectText,
                                                                  Translation.CmmtAsUserInterfaceNoParametrisationDeviceToProjectTitleText,
                                                                  DialogIcon.Info,
                                                                  buttonWrite,
                                                                  buttonNo);
                abc.Wait();
                result = (DialogResult)abc.Result;

                ButtonState dialogBoolResult = ButtonState.Cancel;
                switch (result)
                {
                    case DialogResult.Cancel:
                        // stay offline
                        dialogBoolResult = ButtonState.Cancel;
                        break;
                    // Reading from the device is answered as ButtonState.Yes. Example: the read
                    // button returns (int)DialogResult.No, which becomes ButtonState.Yes, while
                    // stay offline returns Cancel and stays Cancel.
                    case DialogResult.No:
                        // override project values
                        dialogBoolResult = ButtonState.Yes;
                        break;
                }

                requestMessageArgs.AnswerMethod(dialogBoolResult);
            });
        }

        /// <summary>
        /// If the user haves to parameterise the device with parameter settings stored in the project, but the project contains invalid parameters
        /// Let the user decide if the device should be overrided with invalid project parameters
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowUserOverrideProjectValuesInvalidParameters(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            // Uses the same buttons and mapping as ShowUserOverrideProjectValues, shown with the
            // warning icon and the invalid parameter texts.
            DialogResult result = DialogResult.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The read button again carries (int)DialogResult.No.
                var buttonWrite = new DialogButton(Translation.CmmtAsUserInterfaceReadFromDeviceText, (int)DialogResult.No, true);
                var buttonNo = new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, (int)DialogResult.Cancel, false, true);

                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceInvalidParameterExistsDescriptionText,
                                                                  Translation.CmmtAsUserInterfaceInvalidParameterExistsText,
                                                                  DialogIcon.Warning,
                                                                  buttonWrite,
                                                                  buttonNo);
                abc.Wait();
                result = (DialogResult)abc.Result;

                ButtonState dialogBoolResult = ButtonState.Cancel;
                switch (result)
                {
                    case DialogResult.Cancel:
                        // stay offline
                        dialogBoolResult = ButtonState.Cancel;
                        break;
                    // Example: the read button answers ButtonState.Yes, while stay offline or any
                    // unhandled id answers ButtonState.Cancel.
                    case DialogResult.No:
                        // override project values
                        dialogBoolResult = ButtonState.Yes;
                        break;
                }

                requestMessageArgs.AnswerMethod(dialogBoolResult);
            });
        }

        /// <summary>
        /// Show that invalid parameters exist after copying settings. Offer possibilities to reject changes or stay offline
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowStayOfflineInvalidParameters(RequestMessageArgs<ButtonState> requestMessageArgs)
        {
            // Shows the invalid parameter warning with a single stay offline button and answers
            // ButtonState.Cancel in every case.
            DialogResult result = DialogResult.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The only button carries (int)DialogResult.Cancel.
                var buttonNo = new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, (int)DialogResult.Cancel, false, true);

                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceInvalidParameterExistsDescriptionText,
                                                                  Translation.CmmtAsUserInterfaceInvalidParameterExistsText,
                                                                  DialogIcon.Warning,
                                                                  buttonNo);
                abc.Wait();
                result = (DialogResult)abc.Result;

                ButtonState dialogBoolResult = ButtonState.Cancel;
                requestMessageArgs.AnswerMethod(dialogBoolResult);
            });
        }

        /// <summary>
        /// Show a dialog that there are no configurations stored on the device and user have to choose what to do
        /// </summary>
        /// <param name="requestMessageArgs">The message</param>
        private void ShowUserEmptyConfigurations(RequestMessageArgs<EmptyConfigurationButtons> requestMessageArgs)
        {
            // Offers first setup, connecting or staying offline when the device holds no
            // configuration, and maps the chosen id to EmptyConfigurationButtons.
            DialogResult result = DialogResult.Cancel;

            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // First setup carries (int)DialogResult.Retry, connect carries
                // (int)DialogResult.Yes and stay offline carries (int)DialogResult.Cancel.
                var buttonFirstSetup = new DialogButton(Translation.CmmtAsUserInterfaceStartFirstSetupText, (int)DialogResult.Retry, true);
                var buttonWrite = new DialogButton(Translation.CmmtAsUserInterfaceConnectText, (int)DialogResult.Yes);
                var buttonNo = new DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, (int)DialogResult.Cancel, false, true);

                var abc = HostDialogService.ShowMessageDialogAsync(Translation.CmmtAsUserInterfaceNoParametrisationText,
                                                                  Translation.CmmtAsUserInterfaceNoParametrisationTitleText,
                                                                  DialogIcon.Question,
                                                                  buttonFirstSetup,
                                                                  buttonWrite,
                                                                  buttonNo);
                abc.Wait();
                result = (DialogResult)abc.Result;

                var dialogBoolResult = EmptyConfigurationButtons.Cancel;
                // Example: the first setup button returns (int)DialogResult.Retry and answers
                // FirstSetup, and connect answers Connect. Stay offline and any unhandled id
                // answer Cancel.
                switch (result)
                {
                    case DialogResult.Cancel:
                        // stay offline
                        dialogBoolResult = EmptyConfigurationButtons.Cancel;
                        break;
                    case DialogResult.Yes:
                        // connect to device
                        dialogBoolResult = EmptyConfigurationButtons.Connect;
                        break;
                    case DialogResult.Retry:
                        // Start first setup
                        dialogBoolResult = EmptyConfigurationButtons.FirstSetup;
                        break;
                }

                // Answered from the pool thread after the dialog closes.
                requestMessageArgs.AnswerMethod(dialogBoolResult);
            });
        }

        /// <summary>
        /// Bei Bedarf eine Fehlermeldung an den User anzeigen.
        /// </summary>
        /// <param name="infoBoxMessageArgs">The info box details.</param>
        private void OnShowInfoBox(InfoBoxMessageArgs infoBoxMessageArgs)
        {
            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // The icon defaults to Info and is replaced only for the Warning and Error types.
                DialogIcon icon = DialogIcon.Info;
                if (infoBoxMessageArgs.InfoBoxType == InfoBoxMessageArgs.InfoBoxTypeDefine.Warning)
                    icon = DialogIcon.Warning;
                else if (infoBoxMessageArgs.InfoBoxType == InfoBoxMessageArgs.InfoBoxTypeDefine.Error)
                    icon = DialogIcon.Error;
                // ContentKey becomes the message text and HeaderKey the caption, passed as they
                // are. The dialog task is neither awaited nor read, so nothing waits for the OK
                // click.
                HostDialogService.ShowMessageDialogAsync(infoBoxMessageArgs.ContentKey, infoBoxMessageArgs.HeaderKey, icon, DialogButtons.Ok);
            });
        }

        /// <summary>
        /// Bei Bedarf eine Fehlermeldung an den User anzeigen.
        /// </summary>
        /// <param name="infoBoxWithExpanderMessageArgs">The info box with expander details</param>
        private void OnShowInfoBoxWithExpander(InfoBoxWithExpanderMessageArgs infoBoxWithExpanderMessageArgs)
        {
            // The task is need to avoid deadlocks on request binding
            Task.Run(() =>
            {
                // Same icon rule as OnShowInfoBox, using the InfoBoxTypeDefine values of
                // InfoBoxMessageArgs.
                DialogIcon icon = DialogIcon.Info;
                if (infoBoxWithExpanderMessageArgs.InfoBoxType == InfoBoxMessageArgs.InfoBoxTypeDefine.Warning)
                    icon = DialogIcon.Warning;
                else if (infoBoxWithExpanderMessageArgs.InfoBoxType == InfoBoxMessageArgs.InfoBoxTypeDefine.Error)
                    icon = DialogIcon.Error;
                // The expander content is appended to the content after a line break, giving a
                // single message text. Example: content A and expander content B give A, a line
                // break, then B. A null expander content leaves only A and the line break, because
                // string concatenation treats null as empty.
                HostDialogService.ShowMessageDialogAsync(infoBoxWithExpanderMessageArgs.ContentKey + "\n" + infoBoxWithExpanderMessageArgs.ExpanderContent,
                    infoBoxWithExpanderMessageArgs.HeaderKey, icon, DialogButtons.Ok);
            });
        }

        /// <summary>
        /// Bei Bedarf ein neues DataModel anzeigen.
        /// </summary>
        /// <param name="messageArgs">Eine Instanz der <see cref="MessageArgs" /> Klasse.</param>
        private void OnDataModelLoaded(MessageArgs messageArgs)
        {
            // Forwards DataModelLoaded to every registered page and menu without reading the
            // message.
            DeviceDataModelChanged();
        }

        /// <summary>
        /// The active role changed.
        /// </summary>
        /// <param name="messageArgs">
        /// The message args.
        /// </param>
        private void OnActiveRoleChanged(MessageArgs messageArgs)
        {
            // Registered for BoolMessageArgs, but the bool is not read; every role change
            // refreshes pages and menus the same way.
            ActiveRoleChanged();
        }

        /// <summary>
        /// The internal parameters changed.
        /// </summary>
        /// <param name="messageArgs">
        /// The message args.
        /// </param>
        private void OnInternalParametersChanged(MessageArgs messageArgs)
        {
            // Forwards InternalParametersChanged to pages and menus without reading the message.
            InternalDataModelChanged();
        }

        /// <summary>
        /// Gets the additional informationmessage box LazyLoadingWrapper. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        public IDialogLazyLoadingWrapper AdditionalInformationMessageBoxDialogPageLazyLoadingWrapper
        {
            get
            {
                // Later gets return the cached wrapper, so the dialog is created and registered
                // only once.
                if (_additionalInformationMessageBoxDialogPageLazyLoadingWrapper != null)
                    return _additionalInformationMessageBoxDialogPageLazyLoadingWrapper;

                // The help page key "AdditionalInformation" is this build's choice; no caller names one.
                _additionalInformationMessageBoxDialogPageLazyLoadingWrapper = new GenericDialogLazyLoadingWrapper<AdditionalInformationMessageBoxDialogPage>("AdditionalInformation");
                // DIALOG is the same context key that the other dialog wrappers receive.
                _additionalInformationMessageBoxDialogPageLazyLoadingWrapper.ContextKey = "DIALOG";
                // Registration adds the wrapper to DialogList and gives it the services that are
                // set at this moment.
                InitialiseDialog(_additionalInformationMessageBoxDialogPageLazyLoadingWrapper);
                return _additionalInformationMessageBoxDialogPageLazyLoadingWrapper;
            }
        }

        /// <summary>
        /// Backing field that stays null until the first get.
        /// </summary>
        private IDialogLazyLoadingWrapper _additionalInformationMessageBoxDialogPageLazyLoadingWrapper;

        private IDialogLazyLoadingWrapper _passwordDialogPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the parameter password dialog page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>        
        [NeedsHelpPage("DIALOG")]
        public IDialogLazyLoadingWrapper PasswordDialogPageLazyLoadingWrapper
        {
            get
            {
                if (_passwordDialogPageLazyLoadingWrapper != null)
                    return _passwordDialogPageLazyLoadingWrapper;

                // The derived shell supplies the wrapper. If it returns null, the field stays
                // null, InitialiseDialog returns without registering, and the next get asks the
                // factory again.
                _passwordDialogPageLazyLoadingWrapper = CreatePasswordDialogLazyLoadingWrapper();
                if (_passwordDialogPageLazyLoadingWrapper != null)
                {
                    // The context key is set before registration, so it is already in place when
                    // the dialog is logged and listed.
                    _passwordDialogPageLazyLoadingWrapper.ContextKey = "DIALOG";
                }
                InitialiseDialog(_passwordDialogPageLazyLoadingWrapper);
                return _passwordDialogPageLazyLoadingWrapper;
            }
        }

        private IDialogLazyLoadingWrapper _compareDialogPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the comparison dialog page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>        
        [NeedsHelpPage("DIALOG")]
        public IDialogLazyLoadingWrapper CompareDialogPageLazyLoadingWrapper
        {
            get
            {
                if (_compareDialogPageLazyLoadingWrapper != null)
                    return _compareDialogPageLazyLoadingWrapper;

                // Same lazy pattern; the comparison dialog used by ShowUserSyncConfiguration comes
                // from the derived shell.
                _compareDialogPageLazyLoadingWrapper = CreateCompareDialogLazyLoadingWrapper();
                if (_compareDialogPageLazyLoadingWrapper != null)
                {
                    _compareDialogPageLazyLoadingWrapper.ContextKey = "DIALOG";
                }
                InitialiseDialog(_compareDialogPageLazyLoadingWrapper);
                return _compareDialogPageLazyLoadingWrapper;
            }
        }

        private IDialogLazyLoadingWrapper _eepromMainDeviceComparisonDialogPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the comparison dialog page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>        
        [NeedsHelpPage("DIALOG")]
        public IDialogLazyLoadingWrapper EepromMainDeviceComparisonDialogPageLazyLoadingWrapper
        {
            get
            {
                if (_eepromMainDeviceComparisonDialogPageLazyLoadingWrapper != null)
                    return _eepromMainDeviceComparisonDialogPageLazyLoadingWrapper;

                // Used by ShowMainDeviceEepromComparisonDialog, whose cast requires the shell's
                // wrapper to provide an EepromMainDeviceCompareDialogPageViewModel.
                _eepromMainDeviceComparisonDialogPageLazyLoadingWrapper = CreateEepromMainDeviceComparisonDialogPageLazyLoadingWrapper();
                if (_eepromMainDeviceComparisonDialogPageLazyLoadingWrapper != null)
                {
                    _eepromMainDeviceComparisonDialogPageLazyLoadingWrapper.ContextKey = "DIALOG";
                }
                InitialiseDialog(_eepromMainDeviceComparisonDialogPageLazyLoadingWrapper);
                return _eepromMainDeviceComparisonDialogPageLazyLoadingWrapper;
            }
        }

        private IDialogLazyLoadingWrapper _eepromSubDevicesComparisonDialogPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the comparison dialog page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>        
        [NeedsHelpPage("DIALOG")]
        public IDialogLazyLoadingWrapper EepromSubDevicesComparisonDialogPageLazyLoadingWrapper
        {
            get
            {
                if (_eepromSubDevicesComparisonDialogPageLazyLoadingWrapper != null)
                    return _eepromSubDevicesComparisonDialogPageLazyLoadingWrapper;

                // Used by ShowSubDevicesEepromComparisonDialog, whose cast requires an
                // EepromSubDevicesCompareDialogPageViewModel.
                _eepromSubDevicesComparisonDialogPageLazyLoadingWrapper = CreateEepromSubDevicesComparisonDialogPageLazyLoadingWrapper();
                if (_eepromSubDevicesComparisonDialogPageLazyLoadingWrapper != null)
                {
                    _eepromSubDevicesComparisonDialogPageLazyLoadingWrapper.ContextKey = "DIALOG";
                }
                InitialiseDialog(_eepromSubDevicesComparisonDialogPageLazyLoadingWrapper);
                return _eepromSubDevicesComparisonDialogPageLazyLoadingWrapper;
            }
        }

        private ISideBarContentEntryLazyLoadingWrapper _driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the Drive configuration servo drive device detail page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        public ISideBarContentEntryLazyLoadingWrapper DriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper
        {
            get
            {
                if (_driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper != null)
                    return _driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper;

                // The sidebar entry gets the SIDEBARENTRY key and is listed in
                // SideBarContentEntryList rather than in DialogList or PageList.
                _driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper = CreateDriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper();
                if (_driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper != null)
                {
                    _driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper.ContextKey = "SIDEBARENTRY";
                }
                // InitialiseSideBarContentEntry sets neither UserInterface nor
                // ArchitectureSpecificRequestDelegate on the entry, unlike the page and dialog
                // registrations.
                InitialiseSideBarContentEntry(_driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper);
                return _driveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper;
            }
        }

        private IPageLazyLoadingWrapper _parameterisationAutotuningWizardPage;

        /// <summary>
        /// Gets the autotuning wizard instance. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        [NeedsHelpPage("WIZARD")]
        public IPageLazyLoadingWrapper ParameterisationAutotuningWizardPageLazyLoadingWrapper
        {
            get
            {
                if (_parameterisationAutotuningWizardPage != null)
                    return _parameterisationAutotuningWizardPage;

                // Wizards are registered as pages, so they join PageList and receive data model
                // and role notifications. ApplyCurrentPageKey can select them with a URL made of
                // local:WIZARD/ followed by their PageKey.
                _parameterisationAutotuningWizardPage = CreateAutotuningWizardLazyLoadingWrapper();
                if (_parameterisationAutotuningWizardPage != null)
                {
                    _parameterisationAutotuningWizardPage.ContextKey = "WIZARD";
                }
                InitialisePage(_parameterisationAutotuningWizardPage);
                return _parameterisationAutotuningWizardPage;
            }
        }

        private IPageLazyLoadingWrapper _firstSetupPage;

        /// <summary>
        /// Gets the First setup wizard instance. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        [NeedsHelpPage("WIZARD")]
        public IPageLazyLoadingWrapper FirstSetupPageLazyLoadingWrapper
        {
            get
            {
                if (_firstSetupPage != null)
                    return _firstSetupPage;

                // Same pattern for the first setup wizard, also under the WIZARD key.
                _firstSetupPage = CreateFirstSetupWizardLazyLoadingWrapper();
                if (_firstSetupPage != null)
                {
                    _firstSetupPage.ContextKey = "WIZARD";
                }
                InitialisePage(_firstSetupPage);
                return _firstSetupPage;
            }
        }

        private IPageLazyLoadingWrapper _issueCorrectionAssistant;

        /// <summary>
        /// Gets the IssueCorrectionAssistentView instance. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        [NeedsHelpPage("WIZARD")]
        public IPageLazyLoadingWrapper IssueCorrectionAssistantLazyLoadingWrapper
        {
            get
            {
                if (_issueCorrectionAssistant != null)
                    return _issueCorrectionAssistant;

                // This assistant is built here rather than by the derived shell, from a
                // translation text and the key string shown.
                _issueCorrectionAssistant = new GenericPageLazyLoadingWrapper<Assistants.IssueCorrectionAssistent.IssueCorrectionAssistantView>(Translation.IssueCorrectionAssistentViewCorrectParametersText, "IssueCorrectionAssistent");
                if (_issueCorrectionAssistant != null)
                {
                    _issueCorrectionAssistant.ContextKey = "WIZARD";
                }
                InitialisePage(_issueCorrectionAssistant);
                return _issueCorrectionAssistant;
            }
        }

        /// <summary>
        /// Gets the debug formula manager state page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        public IPageLazyLoadingWrapper InternalDebugFormulaManagerStatusPageLazyLoadingWrapper
        {
            get
            {
                if (_internalDebugFormulaManagerStatusPageLazyLoadingWrapper != null)
                    return _internalDebugFormulaManagerStatusPageLazyLoadingWrapper;

                // Debug pages take fixed English titles and get no ContextKey here, unlike the
                // wizard and dialog wrappers. The view model type is given explicitly as the
                // second type argument.
                _internalDebugFormulaManagerStatusPageLazyLoadingWrapper =
                    new GenericPageLazyLoadingWrapper<InternalDebugStatePageView, InternalDebugFormulaManagerStatePageViewModel>("DEBUG Formulas lock state",
                        "InternalDebugFormulaManagerState");
                // Registered like any other page, so it also receives data model and role
                // notifications.
                InitialisePage(_internalDebugFormulaManagerStatusPageLazyLoadingWrapper);
                return _internalDebugFormulaManagerStatusPageLazyLoadingWrapper;
            }
        }

        private IPageLazyLoadingWrapper _internalDebugFormulaManagerStatusPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the debug data issue manager state page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        public IPageLazyLoadingWrapper InternalDebugDataIssueManagerStatusPageLazyLoadingWrapper
        {
            get
            {
                if (_internalDebugDataIssueManagerStatusPageLazyLoadingWrapper != null)
                    return _internalDebugDataIssueManagerStatusPageLazyLoadingWrapper;

                // Uses the same debug view type, bound to the data issue manager view model.
                _internalDebugDataIssueManagerStatusPageLazyLoadingWrapper =
                    new GenericPageLazyLoadingWrapper<InternalDebugStatePageView, InternalDebugDataIssueManagerStatePageViewModel>("DEBUG Data issue manager lock state",
                        "InternalDebugDataIssueManagerState");
                InitialisePage(_internalDebugDataIssueManagerStatusPageLazyLoadingWrapper);
                return _internalDebugDataIssueManagerStatusPageLazyLoadingWrapper;
            }
        }

        private IPageLazyLoadingWrapper _internalDebugDataIssueManagerStatusPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the debug drive components state page. Important: Do not create an instance. The instance is automatically created on first get!
        /// </summary>
        public IPageLazyLoadingWrapper InternalDebugDriveComponentsStatusPageLazyLoadingWrapper
        {
            get
            {
                if (_internalDebugDriveComponentsStatusPageLazyLoadingWrapper != null)
                    return _internalDebugDriveComponentsStatusPageLazyLoadingWrapper;

                // Uses the same debug view type, bound to the drive components view model.
                _internalDebugDriveComponentsStatusPageLazyLoadingWrapper =
                    new GenericPageLazyLoadingWrapper<InternalDebugStatePageView, InternalDebugDriveComponentsStatePageViewModel>("DEBUG Drive components lock state",
                        "InternalDebugDriveComponentsState");
                InitialisePage(_internalDebugDriveComponentsStatusPageLazyLoadingWrapper);
                return _internalDebugDriveComponentsStatusPageLazyLoadingWrapper;
            }
        }

        private IPageLazyLoadingWrapper _internalDebugDriveComponentsStatusPageLazyLoadingWrapper;

        /// <summary>
        /// Gets the is disposed.
        /// </summary>
        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Set only by CleanUp and never cleared again.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Gets the internal debug time measure page lazy loading wrapper
        /// </summary>
        public IPageLazyLoadingWrapper InternalDebugTimeMeasurePageLazyLoadingWrapper
        {
            get
            {
                if (_internalDebugTimeMeasurePageLazyLoadingWrapper != null)
                    return _internalDebugTimeMeasurePageLazyLoadingWrapper;

                // Uses its own time measure view and view model instead of the shared debug state
                // view.
                _internalDebugTimeMeasurePageLazyLoadingWrapper =
                    new GenericPageLazyLoadingWrapper<InternalDebugTimeMeasurePageView, InternalDebugTimeMeasurePageViewModel>("DEBUG Timing information",
                        "InternalDebugTimeMeasure");
                InitialisePage(_internalDebugTimeMeasurePageLazyLoadingWrapper);
                return _internalDebugTimeMeasurePageLazyLoadingWrapper;
            }
        }

        private IPageLazyLoadingWrapper _internalDebugTimeMeasurePageLazyLoadingWrapper;

        /// <summary>
        /// Returns or sets the Logic delegate.
        /// </summary>
        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <summary>
        /// Returns or sets the ArchitectureSpecific delegate.
        /// </summary>
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        /// <summary>
        /// Gets the dialog list.
        /// </summary>
        public List<IDialogLazyLoadingWrapper> DialogList => _dialogList;

        /// <summary>
        /// Gets the sidebar content entry list.
        /// </summary>
        public List<ISideBarContentEntryLazyLoadingWrapper> SideBarContentEntryList => _sideBarContentEntryList;

        /// <summary>
        /// Gets the one time dialog list.
        /// </summary>
        public List<IDialogLazyLoadingWrapper> OneTimeDialogList => _oneTimeDialogList;

        /// <summary>
        /// Gets the page list.
        /// </summary>
        /// <value>
        /// The page list.
        /// </value>
        public List<IPageLazyLoadingWrapper> PageList => _pageList;

        /// <summary>
        /// Gets the menu list.
        /// </summary>
        /// <value>
        /// The menu list.
        /// </value>
        public List<IToolContextMenuLazyLoadingWrapper> MenuList => _menuList;

        /// <summary>
        /// Gets the host services provider.
        /// </summary>
        public IHostServicesProvider HostServicesProvider
        {
            get => _hostServicesProvider;

            // The provider is read when a wrapper is registered, so it has to be set before the
            // first wrapper property is read. A later provider does not replace services already
            // cached by HostDialogService, NavigationService or NotificationService.
            set => _hostServicesProvider = value;
        }

        /// <summary>
        /// Gets the translation container.
        /// </summary>
        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;

            // Copied into each wrapper when it is registered, so a container set afterwards
            // reaches only wrappers registered later.
            set => _translationContainer = value;
        }

        /// <summary>
        /// Gets the host dialog service.
        /// </summary>
        public IHostDialogService HostDialogService => _hostDialogService ?? (_hostDialogService = HostServicesProvider?.GetHostDialogService());

        /// <summary>
        /// Gets the navigation service.
        /// </summary>
        public INavigationService NavigationService => _navigationService ?? (_navigationService = HostServicesProvider?.GetNavigationService());

        /// <summary>
        /// Gets the notification service.
        /// </summary>
        public IDrivesNotificationService NotificationService => _notificationService ?? (_notificationService = HostServicesProvider?.GetNotificationService());

        /// <summary>
        /// The host dialog service.
        /// </summary>
        private IHostDialogService _hostDialogService;

        /// <summary>
        /// The notification service.
        /// </summary>
        private IDrivesNotificationService _notificationService;

        /// <summary>
        /// The navigation service.
        /// </summary>
        private INavigationService _navigationService;

        /// <summary>
        /// Device data model changed. Notifies all pages and menus.
        /// </summary>
        public void DeviceDataModelChanged()
        {
            // Pages are notified before menus, each group in registration order.
            PageList.ForEach(x => x.DeviceDataModelChanged());
            MenuList.ForEach(x => x.DeviceDataModelChanged());
        }

        /// <summary>
        /// Internal data model changed. Refreshes all the pages that follow internal data model.
        /// </summary>
        public void InternalDataModelChanged()
        {
            // Same order as DeviceDataModelChanged: pages first, then menus.
            PageList.ForEach(x => x.InternalDataModelChanged());
            MenuList.ForEach(x => x.InternalDataModelChanged());
        }

        /// <summary>
        /// The active role changed.
        /// </summary>
        public void ActiveRoleChanged()
        {
            // Role changes reach pages first and then menus, in registration order.
            PageList.ForEach(x => x.ActiveRoleChanged());
            MenuList.ForEach(x => x.ActiveRoleChanged());
        }

        /// <summary>
        /// Clean up
        /// </summary>
        public void CleanUp()
        {
            // Dispose UI elements
            _isDisposed = true;
            // IsDisposed is already true while these Dispose calls run. The lists keep their
            // entries, and the cached wrapper fields still hold the disposed instances.
            PageList.ForEach(x => x.Dispose());
            DialogList.ForEach(x => x.Dispose());
            SideBarContentEntryList.ForEach(x => x.Dispose());
        }

        /// <summary>
        /// Sends a key action to the active page
        /// </summary>
        /// <param name="modifierKeys">The modifier keys.</param>
        /// <param name="dataKey">The key.</param>
        public void HandleKeyboardAction(int modifierKeys, int dataKey)
        {
            // An overlay page takes every key action while it is set, and the active page receives
            // keys again only after RemoveOverlayPage. Example: with an overlay set, a key press
            // never reaches CurrentActivePage.
            if (CurrentOverlayPage != null)
            {
                CurrentOverlayPage?.PublishAction(modifierKeys, dataKey);
                return;
            }

            // With neither an overlay nor an active page set, the key action is dropped.
            CurrentActivePage?.PublishAction(modifierKeys, dataKey);
        }

        /// <summary>
        /// Applies the current page key.
        /// </summary>
        /// <param name="navigationUrl">The navigation URL.</param>
        public void ApplyCurrentPageKey(string navigationUrl)
        {
            // The old page is kept to tell whether the context has actually changed.
            var oldPage = CurrentActivePage;
            // A page matches when the string local:, its ContextKey, a slash and its PageKey
            // equals navigationUrl exactly, including case. Example: a page with ContextKey WIZARD
            // and PageKey P1 matches local:WIZARD/P1. A null URL or no match sets the active page
            // to null, and with duplicate keys the first registered page wins.
            CurrentActivePage = navigationUrl == null ? null : PageList?.FirstOrDefault(x => Equals(@"local:" + x?.ContextKey + "/" + x?.PageKey, navigationUrl));

            // ContextChanged is sent only when the page reference changes. Applying the same URL
            // twice, or two URLs that both match no page, sends nothing.
            if (oldPage != CurrentActivePage)
            {
                // The message carries the URL as given, not the page that was found.
                Messenger?.Send(MessageTypeDefines.ContextChanged,
                    new DataMessageArgs<string>(navigationUrl, LoggingLevel.AdditionalInfo, nameof(MessageTypeDefines.ContextChanged)));
            }
        }

        /// <summary>
        /// Sets the overlay page.
        /// </summary>
        /// <param name="pageWrapper">The page wrapper.</param>
        public void SetOverlayPage(IPageLazyLoadingWrapper pageWrapper)
        {
            // Only stores the overlay; it neither changes CurrentActivePage nor sends
            // ContextChanged.
            CurrentOverlayPage = pageWrapper;
        }

        /// <summary>
        /// Removes the overlay page.
        /// </summary>
        public void RemoveOverlayPage()
        {
            // Clearing the overlay lets key actions go to the active page again.
            CurrentOverlayPage = null;
        }

        /// <summary>
        /// Sets the active page.
        /// </summary>
        public IPageLazyLoadingWrapper CurrentActivePage
        {
            get
            {
                return _currentActivePage;
            }
            set
            {
                // The setter runs on every assignment, including a reassignment of the same page.
                // ApplyCurrentPageKey assigns on every call, so a page with ForceResume set is
                // resumed each time its URL is applied.
                _currentActivePage = value;

                // Resume if there is a forcing to be done
                if (_currentActivePage != null && _currentActivePage.ForceResume)
                {
                    _currentActivePage.Resume();
                }
            }
        }

        /// <summary>
        /// Gets or sets the overlay page.
        /// </summary>
        /// <value>
        /// The overlay page.
        /// </value>
        public IPageLazyLoadingWrapper CurrentOverlayPage
        {
            get
            {
                return _currentOverlayPage;
            }
            set
            {
                _currentOverlayPage = value;
            }
        }

        /// <summary>
        /// Current active page
        /// </summary>
        private IPageLazyLoadingWrapper _currentActivePage;

        /// <summary>
        /// Current custom overlay page
        /// </summary>
        private IPageLazyLoadingWrapper _currentOverlayPage;

        /// <summary>
        /// Initialises the one time dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        protected IOneTimeDialogLazyLoadingWrapper InitialiseOneTimeDialog(IOneTimeDialogLazyLoadingWrapper dialog)
        {
            // Every Initialise method locks the same object, this instance, so lazy getters
            // running on different threads add to the lists one at a time.
            lock (this)
            {
                // A null dialog is ignored and returned as null, so a factory result can be passed
                // in directly.
                if (dialog == null)
                    return null;
                // One-time dialogs are kept in OneTimeDialogList instead of DialogList.
                OneTimeDialogList.Add(dialog);
                dialog.UserInterface = this;
                dialog.Messenger = Messenger;
                dialog.TranslationContainer = TranslationContainer;
                dialog.HostServicesProvider = HostServicesProvider;
                dialog.LogicRequestDelegate = LogicRequestDelegate;
                // Unlike InitialiseDialog, this method calls Initialise itself, after all services
                // have been assigned, so the dialog can use them while initialising.
                dialog.Initialise();
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"One time dialog initialised: {dialog.Name} {dialog.Content.ViewGuid}", LoggingLevel.Debug,
                        $"Dialog initialised: {dialog.Name} {dialog.Content.ViewGuid}"));
            }

            // Returning the argument lets a caller register and store the dialog in one
            // expression.
            return dialog;
        }

        /// <summary>
        /// Initialises the dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        protected void InitialiseDialog(IDialogLazyLoadingWrapper dialog)
        {
            // Registers without calling Initialise. The show handlers in this class call
            // Initialise on the wrapper before displaying it.
            lock (this)
            {
                if (dialog == null)
                {
                    return;
                }
                DialogList.Add(dialog);
                dialog.UserInterface = this;
                dialog.Messenger = Messenger;
                dialog.TranslationContainer = TranslationContainer;
                dialog.HostServicesProvider = HostServicesProvider;
                dialog.LogicRequestDelegate = LogicRequestDelegate;
                // The log text reads dialog.Content.ViewGuid, so Content is accessed already at
                // registration time.
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"Dialog initialised: {dialog.Name} {dialog.Content.ViewGuid}", LoggingLevel.Debug,
                        $"Dialog initialised: {dialog.Name} {dialog.Content.ViewGuid}"));
            }
        }

        /// <summary>
        /// Initialises the side bar content entry.
        /// </summary>
        /// <param name="sideBarContentEntry">The dialog.</param>
        protected void InitialiseSideBarContentEntry(ISideBarContentEntryLazyLoadingWrapper sideBarContentEntry)
        {
            lock (this)
            {
                if (sideBarContentEntry == null)
                {
                    return;
                }
                sideBarContentEntry.Messenger = Messenger;
                sideBarContentEntry.TranslationContainer = TranslationContainer;
                sideBarContentEntry.HostServicesProvider = HostServicesProvider;
                sideBarContentEntry.LogicRequestDelegate = LogicRequestDelegate;
                // Added to its list after its services are assigned, whereas pages, menus and
                // dialogs are added first.
                SideBarContentEntryList.Add(sideBarContentEntry);
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"Sidebar content entry initialised: {sideBarContentEntry.Name} {sideBarContentEntry.Content.ViewGuid}",
                        LoggingLevel.Debug, $"Dialog initialised: {sideBarContentEntry.Name} {sideBarContentEntry.Content.ViewGuid}"));
            }
        }


        /// <summary>
        /// Initialises the page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="componentIndexer">The component indexer.</param>
        
        protected void InitialisePage(IParameterPageLazyLoadingWrapper page, ushort? componentIndexer)
        {
            // Runs the same steps as the other InitialisePage overload, with SetComponentIndexer
            // as the last step; a null componentIndexer is passed on unchanged.
            lock (this)
            {
                if (page == null)
                {
                    return;
                }
                PageList.Add(page);
                page.UserInterface = this;
                page.Messenger = Messenger;
                page.TranslationContainer = TranslationContainer;
                page.HostServicesProvider = HostServicesProvider;
                page.ArchitectureSpecificRequestDelegate = ArchitectureSpecificRequestDelegate;
                page.LogicRequestDelegate = LogicRequestDelegate;
                page.SetComponentIndexer(componentIndexer);
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"Page initialised: {page.Name} {page.Content.ViewGuid}", LoggingLevel.Debug,
                        $"Page initialised: {page.Name} {page.Content.ViewGuid}"));
            }
        }

        /// <summary>
        /// Initialises the page.
        /// </summary>
        /// <param name="page">The page.</param>
        protected void InitialisePage(IPageLazyLoadingWrapper page)
        {
            lock (this)
            {
                if (page == null)
                {
                    return;
                }
                PageList.Add(page);
                page.UserInterface = this;
                // Services are copied into the page at registration time. A Messenger,
                // TranslationContainer, HostServicesProvider or delegate set later is not pushed
                // to pages already registered, so the host has to set them before the first
                // wrapper property is read.
                page.Messenger = Messenger;
                page.TranslationContainer = TranslationContainer;
                page.HostServicesProvider = HostServicesProvider;
                page.ArchitectureSpecificRequestDelegate = ArchitectureSpecificRequestDelegate;
                page.LogicRequestDelegate = LogicRequestDelegate;
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"Page initialised: {page.Name} {page.Content.ViewGuid}", LoggingLevel.Debug,
                        $"Page initialised: {page.Name} {page.Content.ViewGuid}"));
            }
        }

        /// <summary>
        /// Initialises the menu.
        /// </summary>
        /// <param name="menu">The menu.</param>
        protected void InitialiseMenu(IToolContextMenuLazyLoadingWrapper menu)
        {
            lock (this)
            {
                if (menu == null)
                {
                    return;
                }
                // Menus are listed in MenuList and receive the same services as pages, including
                // the architecture-specific delegate.
                MenuList.Add(menu);
                menu.UserInterface = this;
                menu.Messenger = Messenger;
                menu.TranslationContainer = TranslationContainer;
                menu.HostServicesProvider = HostServicesProvider;
                menu.ArchitectureSpecificRequestDelegate = ArchitectureSpecificRequestDelegate;
                menu.LogicRequestDelegate = LogicRequestDelegate;
                // Menus are logged with ContentGuid rather than Content.ViewGuid.
                Messenger?.Send(MessageTypeDefines.LoggingMethodType,
                    new Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs.TextMessageArgs($"Menu initialised: {menu.Name} {menu.ContentGuid}", LoggingLevel.Debug,
                        $"Page initialised: {menu.Name} {menu.ContentGuid}"));
            }
        }

        /// <summary>
        /// The initialise.
        /// </summary>
        public void Initialise()
        {
        }

        /// <summary>
        /// Gets or sets the parameter page state.
        /// </summary>
        public PageState ParameterPageState
        {
            get => _parameterPageState;

            set
            {
                // Assigning the current state again returns early and raises no event. Example:
                // Enabled to Enabled is silent, while any other value first updates the field and
                // then raises ParameterPageStateChanged.
                if (_parameterPageState == value)
                {
                    return;
                }
                _parameterPageState = value;
                // The event is raised after the field changes, so handlers that read
                // ParameterPageState see the new value, which the event arguments also carry.
                ParameterPageStateChanged?.Invoke(this, new ObjectEventArgs<PageState>(_parameterPageState));
            }
        }
    }
}
