/*
 * Runs the stage after a device connection is opened. It logs in with the stored user name and
 * password, lets the user re-enter them once through messenger dialogs, and warns when other
 * computers are already connected to the master control. It then runs one of several follow-up
 * flows: auto-detect, connect only, project-to-device sync or device-to-project sync. Each flow
 * sets the shared progress header and message containers and marks
 * HasConnectionProgressCompletedContainer completed from its callback. Before any other dialog is
 * shown, the current container is marked completed; when progress resumes, a new container is
 * created and ShowProgressDialog is requested again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.ConfigurationData.Schema;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.Resources;
using Zallevia.Tool.Drives.Interfaces.Testing;
using Zallevia.Tool.Drives.Interfaces.Testing.AcceptanceTestTrace;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler;
using Zallevia.Tool.Drives.LogicBase.ConnectionHandler.Delegates;
using Zallevia.Tool.Drives.LogicBase.IssueManagent;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Schema;
using Expression = Zallevia.Tool.XMLHandler.XMLInterpreter.Schema.Expression;

namespace Zallevia.Tool.Drives.LogicBase
{
    public abstract partial class LogicBase : ILogic, IService, INeedMessenger, INeedInitialise, INeedDataModel, INeedCommunication, INeedArchitectureSpecific
    {
        #region Methods

        // check, if other computers are currently connected to the associated master control
        private void CheckForOtherConnections()
        {
            // Only runs when more than one connection is active. A null _connectionManager makes
            // the lifted comparison false, so nothing happens.
            if (_connectionManager?.GetActiveConnectionCount > 1)
            {
                // Keeps connections not flagged as the tool's own whose active-online parameter
                // reads true. Null entries and missing values fail the comparison with true, so
                // they are dropped.
                var otherStillActiveMasterControlEngpConnections = _connectionManager?.EngpConnections?.Where(
                    x => ((x?.IsOwnConnection != true) &&
                          (x?.IsActiveOnlineParameterValue?.GetAs<bool>() == true)));

                IEngpConnection masterControlEngpConnection = _connectionManager?.MasterControlEngpConnection;

                // Materialises the lazy query once, so the Any check and the foreach below do not
                // each evaluate it again.
                var onlyMasterControlEngpConnections = otherStillActiveMasterControlEngpConnections as IEngpConnection[] ?? otherStillActiveMasterControlEngpConnections?.ToArray();

                if (onlyMasterControlEngpConnections != null && onlyMasterControlEngpConnections.Any())
                {
                    StringBuilder masterControlConnectionListSb = new StringBuilder();

                    foreach (var masterControlEngpConnection2 in onlyMasterControlEngpConnections)
                    {
                        byte[] ipBytes = BitConverter.GetBytes(masterControlEngpConnection2.SourceIpOnlineParameterValue.GetAs<uint>());
                        masterControlConnectionListSb.Append("\n");
                        masterControlConnectionListSb.Append(ipBytes[3]);
                        masterControlConnectionListSb.Append(".");
                        masterControlConnectionListSb.Append(ipBytes[2]);
                        masterControlConnectionListSb.Append(".");
                        masterControlConnectionListSb.Append(ipBytes[1]);
                        masterControlConnectionListSb.Append(".");
                        masterControlConnectionListSb.Append(ipBytes[0]);
                        masterControlConnectionListSb.Append(":");
                        masterControlConnectionListSb.Append(masterControlEngpConnection2.SourcePortOnlineParameterValue.GetAs<uint>());

                        // The entry that equals the master control connection gets a translated
                        // suffix, so the user can tell it apart from the other clients.
                        if (Equals(masterControlEngpConnection2, masterControlEngpConnection))
                        {
                            masterControlConnectionListSb.Append(" (" + Translation.LogicOtherClientsConnectedMasterControl + ")");
                        }
                    }

                    // Marks the running progress completed before the message box is requested, so
                    // the question is not shown on top of an open progress.
                    if (HasConnectionProgressCompletedContainer != null)
                    {
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                    }

                    // The calling thread blocks on this event until the dialog callback runs. The
                    // callback sets shouldDisconnect only when the chosen button has IsCancel set,
                    // and signals the event in every case.
                    ManualResetEvent resetEvent = new ManualResetEvent(false);
                    bool shouldDisconnect = false;

                    Messenger?.SendRequest<Zallevia.SuiteUI.Contract.Dialog.DialogButton>(MessageTypeDefines.ShowMessageBoxDialog,
                        new RequestMessageBoxMessageArgs(Translation.LogicOtherClientsConnectedHeader, Translation.LogicOtherClientsConnectedText1 + masterControlConnectionListSb + "\n" + Translation.LogicOtherClientsConnectedText2, Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Question,
                            new[]
                            {
                                 new Zallevia.SuiteUI.Contract.Dialog.DialogButton(Translation.CmmtAsUserInterfaceConnectText, 0, true, false), 
                                 new Zallevia.SuiteUI.Contract.Dialog.DialogButton(Translation.CmmtAsUserInterfaceStayOfflineText, 1, false, true)
                            },
                            new Action<Zallevia.SuiteUI.Contract.Dialog.DialogButton>(button =>
                            {
                                if (button.IsCancel)
                                {
                                    shouldDisconnect = true;
                                }

                                resetEvent.Set();
                            }), LoggingLevel.Info, "Other clients connected to device!" + masterControlConnectionListSb.ToString()
                        ));

                    // This wait has no timeout, so the method does not return until the callback
                    // signals the event.
                    resetEvent.WaitOne();
                    resetEvent.Dispose();

                    if (shouldDisconnect)
                    {
                        Disconnect(false, true);
                    }
                    else
                    {
                        // The previous container was marked completed above, so a new one is
                        // created before the progress dialog is requested again with the same
                        // header and message containers.
                        _hasConnectionProgressCompletedContainer = new HasCompletedContainer();
                        Messenger?.SendRequest<bool>(MessageTypeDefines.ShowProgressDialog, new RequestProgressDialogMessageArgs(ConnectionProgressHeaderContainer, ConnectionProgressMessageContainer, HasConnectionProgressCompletedContainer, LoggingLevel.Info, "Sync", false, null));
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when a failure is reported to the user. A missing password hasher, a
        /// failed retry and a cancelled prompt each show a warning and return false. When the
        /// hasher exists but the user name or password is null, no login is attempted and the
        /// method returns true. The method also returns true on success and on any other return
        /// code.
        /// </summary>
        private bool LoginToDevice()
        {
            // The hasher comes from the architecture-specific service. If that delegate or its
            // result is null, the hasher is null and the else-if branch below reports an internal
            // error.
            IPasswordHasher passwordHasher = ArchitectureSpecificRequestDelegate?.Invoke()?.PasswordHasher;

            string userName = GetToolValue(UserNameAddress)?.GetAs<string>();
            string password = GetToolValue(PasswordAddress)?.GetAs<string>();

            MethodReturnCode loginReturnCode = MethodReturnCode.UndeterminedError;

            if (passwordHasher != null && userName != null && password != null)
            {
                // Login with username and password
                ManualResetEvent resetEvent = new ManualResetEvent(false);
                // The password is hashed, then reduced to a 32-bit value, and the user name is
                // sent as UTF-8 bytes. On success the callback stores the returned role at
                // UserRoleAddress. In every case it records the return code and signals the event.
                CommunicationRequestDelegate?.Invoke().Connection?.LoginAsync(passwordHasher.HashStringToUint32(passwordHasher.HashPassword(password)), Encoding.UTF8.GetBytes(userName),
                    (returnCode, role) =>
                    {
                        if (returnCode == MethodReturnCode.Success)
                        {
                            GetToolValue(UserRoleAddress)?.SetAs<uint>(role);
                        }

                        loginReturnCode = returnCode;
                        resetEvent.Set();
                    });
                // Waits at most 1000 ms. If no callback arrives in that time, loginReturnCode
                // stays UndeterminedError, which matches neither retry branch below. The event is
                // disposed only when it was signalled, because a late callback may still call Set
                // on it.
                if (resetEvent.WaitOne(1000))
                {
                    resetEvent.Dispose();
                }
            }
            else if (passwordHasher == null)
            {
                if (HasConnectionProgressCompletedContainer != null)
                {
                    HasConnectionProgressCompletedContainer.HasCompleted = true;
                }
                Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, "Login not possible!", "An internal error occured!", LoggingLevel.Trace, "An internal error occured!"));
                return false;
            }

            // A wrong password keeps the stored user name and asks only for a new password.
            if (Equals(loginReturnCode, MethodReturnCode.UserNameOrPasswordIncorrect))
            {
                string newPassword = null;
                if (HasConnectionProgressCompletedContainer != null)
                {
                    HasConnectionProgressCompletedContainer.HasCompleted = true;
                }
                // newPassword is read right after SendRequest returns, so a value counts only if
                // the callback ran by then. Otherwise it stays null and the else branch reports an
                // invalid password.
                Messenger?.SendRequest<string>(MessageTypeDefines.ShowPasswordInvalid, new RequestMessageArgs<string>((newPasswordTemp) =>
                {
                    newPassword = newPasswordTemp;
                    
                    // Creates a new container inside the callback, so the progress dialog reopens
                    // as soon as the user confirms a new password.
                    _hasConnectionProgressCompletedContainer = new HasCompletedContainer();
                    Messenger?.SendRequest<bool>(MessageTypeDefines.ShowProgressDialog, new RequestProgressDialogMessageArgs(ConnectionProgressHeaderContainer, ConnectionProgressMessageContainer, HasConnectionProgressCompletedContainer, LoggingLevel.Info, "Sync", false, null));
                }, LoggingLevel.Info, nameof(MessageTypeDefines.ShowPasswordInvalid)));

                if (newPassword != null)
                {
                    // Login with username and password
                    ManualResetEvent resetEvent = new ManualResetEvent(false);
                    // Only one retry is made. This second attempt uses the same hashing and the
                    // same 1000 ms wait as the first.
                    CommunicationRequestDelegate?.Invoke()?.Connection?.LoginAsync(passwordHasher.HashStringToUint32(passwordHasher.HashPassword(newPassword)), Encoding.UTF8.GetBytes(userName),
                        (returnCode, role) =>
                        {
                            if (returnCode == MethodReturnCode.Success)
                            {
                                GetToolValue(UserRoleAddress)?.SetAs<uint>(role);
                            }

                            loginReturnCode = returnCode;
                            resetEvent.Set();
                        });
                    if (resetEvent.WaitOne(1000))
                    {
                        resetEvent.Dispose();
                    }
                    // Any result other than Success fails the retry, including a timeout that
                    // leaves the code unchanged.
                    if (loginReturnCode != MethodReturnCode.Success)
                    {
                        if (HasConnectionProgressCompletedContainer != null)
                        {
                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                        }
                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, Translation.PasswordInvalidMessageTitleText, Translation.PasswordInvalidMessageText, LoggingLevel.Trace, "The given password is invalid. Connection not established!"));
                        return false;
                    }
                }
                else
                {
                    if (HasConnectionProgressCompletedContainer != null)
                    {
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                    }
                    Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, Translation.PasswordInvalidMessageTitleText, Translation.PasswordInvalidMessageText, LoggingLevel.Trace, "The given password is invalid. Connection not established!"));
                    return false;
                }
            }
            else if (Equals(loginReturnCode, MethodReturnCode.NotAuthorized))
            {
                string newUserName = null;
                string newPassword = null;

                if (HasConnectionProgressCompletedContainer != null)
                {
                    HasConnectionProgressCompletedContainer.HasCompleted = true;
                }
                // The dialog returns the pair with the user name as Key and the password as Value.
                // Both must be non-null before the retry below runs.
                Messenger?.SendRequest<KeyValuePair<string, string>>(MessageTypeDefines.ShowUserNamePasswordInvalid, new RequestMessageArgs<KeyValuePair<string, string>>((newLoginDataTemp) =>
                {
                    newUserName = newLoginDataTemp.Key;
                    newPassword = newLoginDataTemp.Value;
                    
                    _hasConnectionProgressCompletedContainer = new HasCompletedContainer();
                    Messenger?.SendRequest<bool>(MessageTypeDefines.ShowProgressDialog, new RequestProgressDialogMessageArgs(ConnectionProgressHeaderContainer, ConnectionProgressMessageContainer, HasConnectionProgressCompletedContainer, LoggingLevel.Info, "Sync", false, null));
                }, LoggingLevel.Info, nameof(MessageTypeDefines.ShowUserNamePasswordInvalid)));

                if (newUserName != null && newPassword != null)
                {
                    // Login with username and password
                    ManualResetEvent resetEvent = new ManualResetEvent(false);
                    // Unlike the wrong-password retry, this attempt sends the newly entered user
                    // name instead of the stored one.
                    CommunicationRequestDelegate?.Invoke()?.Connection?.LoginAsync(passwordHasher.HashStringToUint32(passwordHasher.HashPassword(newPassword)), Encoding.UTF8.GetBytes(newUserName),
                        (returnCode, role) =>
                        {
                            if (returnCode == MethodReturnCode.Success)
                            {
                                GetToolValue(UserRoleAddress)?.SetAs<uint>(role);
                            }

                            loginReturnCode = returnCode;
                            resetEvent.Set();
                        });
                    if (resetEvent.WaitOne(1000))
                    {
                        resetEvent.Dispose();
                    }
                    if (loginReturnCode != MethodReturnCode.Success)
                    {
                        if (HasConnectionProgressCompletedContainer != null)
                        {
                            HasConnectionProgressCompletedContainer.HasCompleted = true;
                        }

                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(
                            InfoBoxMessageArgs.InfoBoxTypeDefine.Warning,
                            Translation.LoginDataInvalidMessageTitleText,
                            Translation.LoginDataInvalidMessageText,
                            LoggingLevel.Trace,
                            "The given login data is invalid. Connection not established!"));
                        return false;
                    }
                }
                else
                {
                    if (HasConnectionProgressCompletedContainer != null)
                    {
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                    }

                    Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(
                        InfoBoxMessageArgs.InfoBoxTypeDefine.Warning,
                        Translation.LoginDataInvalidMessageTitleText,
                        Translation.LoginDataInvalidMessageText,
                        LoggingLevel.Trace,
                        "The given login data is invalid. Connection not established!"));
                    return false;
                }
            }
            // Reached after a successful first login or retry, or when the first return code was
            // neither of the two handled failure codes.
            return true;
        }

        /// <summary>
        /// Runs auto-detection. After the raw detected data is synced into the project, a
        /// background task applies the data before and after a disconnect, requests the first-setup
        /// dialog, waits one second and marks the progress completed.
        /// </summary>
        protected void ConnectAndDetect()
        {
            ConnectionProgressHeaderContainer.Value = Translation.CmmtAsLogicDetectingComponentsText;
            ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;
            
            SyncRawAutoDetectDataToProject(() =>
            {
                // Task.Run moves the disconnect sequence off the thread that runs the sync
                // callback.
                Task.Run(() =>
                {
                    // The order is fixed: data is applied, then the connection is closed, then the
                    // remaining data is applied offline.
                    ApplyAutoDetectDataBeforeDisconnect();

                    Disconnect(true, false);

                    ApplyAutoDetectDataAfterDisconnect();

                    Messenger?.SendRequest<bool>(MessageTypeDefines.ShowFirstSetup, new RequestMessageArgs<bool>((b) => { }, LoggingLevel.Info, nameof(ConnectAndDetect)));

                    // The progress is marked completed one second after the first-setup request is
                    // sent.
                    Thread.Sleep(1000);
#pragma warning disable CS0618 // Type or member is obsolete
                    if (HasConnectionProgressCompletedContainer != null)
                    {
                        HasConnectionProgressCompletedContainer.HasCompleted = true;
                    }
#pragma warning restore CS0618 // Type or member is obsolete
                });
            });
        }

        /// <summary>
        /// Sets the connecting texts and marks the progress completed from the ConnectOnly
        /// callback. Unlike the other flows, the container is used here without a null check.
        /// </summary>
        protected void ConnectOnlyWithProgress()
        {
            ConnectionProgressHeaderContainer.Value = Translation.CmmtAsLogicConnectingToDeviceText;
            ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;

            ConnectOnly(() =>
            {
#pragma warning disable CS0618 // Type or member is obsolete
                HasConnectionProgressCompletedContainer.HasCompleted = true;
#pragma warning restore CS0618 // Type or member is obsolete
            });
        }

        /// <summary>
        /// Runs synchronously: it marks the logic online, resumes manager eventing and live
        /// reading, re-reads the issue lists, and then invokes the optional callback.
        /// </summary>
        protected void ConnectOnly(Action callback)
        {
            ApplyConnectionFullyEstablished();

            _dataIssueManager?.ReadListsNew();

            callback?.Invoke();
        }

        private void ApplyConnectionFullyEstablished()
        {
            // The online state is set before eventing resumes, so managers that react to events
            // already see the Online state.
            LogicOnlineState = LogicOnlineState.Online;

            ResumeEventingOfManagers();

            _liveModeManager?.ToggleParameterReading();
            _liveModeManager?.ToggleDiagnosisReading();
        }

        /// <summary>
        /// Writes project data to the device. Issue reporting and formulas are switched off with
        /// dedicated tokens for the whole transfer, and the completion callback switches them back
        /// on with the same tokens.
        /// </summary>
        private void SyncProjectToDeviceWithProgress()
        {
            var disableIssueToken = new DisableStateToken();
            var disableFormulaToken = new DisableStateToken();

            DataIssueManager?.DisableIssueReporting(disableIssueToken);
            FormulasManager?.DisableFormulas(disableFormulaToken);

            
            // A parameter counts as mismatched when its online and project values differ, it is
            // user-writeable and its DataStorageId is 1, which marks an ordinary parameter.
            var isAnyParameterDataMismatch = GetDataList(true)?.Where(toolParameter => !Equals(toolParameter.OnlineValue, toolParameter.ProjectValue) && toolParameter.IsUserWriteable && toolParameter.DataStorageId == 1 /* is parameter*/).ToList();

            // With at least one mismatch the header says parameters are being transferred to the
            // device. With none, or a null list, it shows the generic synchronising text.
            ConnectionProgressHeaderContainer.Value = isAnyParameterDataMismatch?.Count > 0 ? Translation.CmmtAsLogicTransferringParametersToDeviceText : Translation.CmmtAsLogicSynchronizingWithDefice;
            ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;

            SyncProjectDataToDevice(() =>
            {
#pragma warning disable CS0618 // Type or member is obsolete
                HasConnectionProgressCompletedContainer.HasCompleted = true;
#pragma warning restore CS0618 // Type or member is obsolete

                // Re-enables in the reverse order of disabling, handing back the tokens created
                // above.
                FormulasManager?.EnableFormulas(disableFormulaToken);
                DataIssueManager?.EnableIssueReporting(disableIssueToken);
            });
        }

        /// <summary>
        /// Mirror of the project-to-device flow for reading device data into the project. It
        /// suspends neither issue reporting nor formulas, and after completion it publishes the
        /// current connection quality.
        /// </summary>
        private void SyncDeviceToProjectWithProgress()
        {
            // Uses the same mismatch rule as the project-to-device flow, but here it only picks
            // the header text.
            var isAnyParameterDataMismatch = GetDataList(true)?.Where(toolParameter => !Equals(toolParameter.OnlineValue, toolParameter.ProjectValue) && toolParameter.IsUserWriteable && toolParameter.DataStorageId == 1 /* is parameter*/).ToList();

            ConnectionProgressHeaderContainer.Value = isAnyParameterDataMismatch?.Count > 0 ? Translation.CmmtAsLogicTransferringParametersToProjectText : Translation.CmmtAsLogicSynchronizingWithDefice;
            ConnectionProgressMessageContainer.Value = Translation.CmmtAsLogicPleaseWaitText;
            
            SyncDeviceDataToProject(() =>
            {
#pragma warning disable CS0618 // Type or member is obsolete
                HasConnectionProgressCompletedContainer.HasCompleted = true;
#pragma warning restore CS0618 // Type or member is obsolete

                // Broadcasts the current LogicConnectionQuality once the sync has finished.
                Messenger?.Send(MessageTypeDefines.LogicConnectionQualityChanged, new DataMessageArgs<LogicConnectionQuality>(LogicConnectionQuality));
            });
        }

        /// <summary>
        /// Assigning the delegate also pushes it to every non-null manager, so set it after
        /// _managers is filled or the managers will not receive it.
        /// </summary>
        public DataModelRequestDelegate DataModelRequestDelegate
        {
            get => _dataModelRequestDelegate;
            set
            {
                _dataModelRequestDelegate = value;
                foreach (var manager in _managers)
                {
                    if (manager != null)
                    {
                        manager.DataModelRequestDelegate = _dataModelRequestDelegate;
                    }
                }
            }
        }

        /// <summary>
        /// Managers that implement INeedInitialise are initialised first, and UpdateLogicParameters
        /// runs only after all of them.
        /// </summary>
        public void Initialise()
        {
            foreach (var manager in _managers)
            {
                (manager as INeedInitialise)?.Initialise();
            }

            UpdateLogicParameters();
        }

        /// <summary>
        /// Same propagation as DataModelRequestDelegate: each non-null manager receives the new
        /// communication delegate when it is assigned.
        /// </summary>
        public CommunicationRequestDelegate CommunicationRequestDelegate
        {
            get => _communicationRequestDelegate;
            set
            {
                _communicationRequestDelegate = value;
                foreach (var manager in _managers)
                {
                    if (manager != null)
                    {
                        manager.CommunicationRequestDelegate = _communicationRequestDelegate;
                    }
                }
            }
        }
        #endregion
    }
}
