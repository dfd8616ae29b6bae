/*
 * Restarts a connected device and can wait for it to drop offline and come back. Assigning
 * Messenger subscribes to connection-state messages and asks for the current state, and both paths
 * update the private OnlineState flag. RestartDevice writes the tool file through Logic, then
 * resets the device through the communication delegate and reports the result to the caller. When
 * reconnect is requested, a background task polls OnlineState once per second. It first waits for
 * the device to go offline, then waits for it to come back online, using one shared 30-second
 * deadline and a cancel flag set from the progress dialog.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.LogicBase.RestartHandler
{
    [EssentialForLogicModuleAddressStrings]
    public class RestartManager : IRestartManager
    {
        public ILogic Logic { get; }

        public RestartManager(ILogic logic)
        {
            Logic = logic;
        }
        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }
        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        private IMessenger _messenger;
        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // Deregistering from the old messenger before swapping keeps the handler from
                // being attached twice, and the null-conditional calls mean assigning null only
                // unsubscribes.
                _messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                _messenger = value;
                _messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
                // This request sets OnlineState right away instead of waiting for the first change
                // message.
                _messenger?.SendRequest<bool>(MessageTypeDefines.OnlineStateRequest, new RequestMessageArgs<bool>(OnlineStateRequestMethod, default(LoggingLevel), "OnlineStateRequest"));
            }
        }

        private void OnlineStateRequestMethod(bool onlineState)
        {
            // The bool passed in is ignored; the state is read from Logic instead, and a null
            // Logic gives false.
            OnlineState = Logic != null && Logic?.LogicOnlineState != LogicOnlineState.Offline;
        }

        private void LogicConnectionStateChangedMethod(DataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            // Any state other than Offline counts as online.
            OnlineState = dataMessageArgs.Data != LogicOnlineState.Offline;
        }

        /// <summary>
        /// Written by messenger callbacks and read by the reconnect task on a pool thread; it is
        /// the only signal the wait loops watch.
        /// </summary>
        private bool OnlineState { get; set; }

        public void Initialise() { }
        public void Dispose() { }
        public void SuspendEventing() { }
        public void ResumeEventing() { }
        /// <summary>
        /// The callback gets true only when the reset returns Success, and gets false right away
        /// when the device is offline at call time.
        /// </summary>
        public void RestartDevice(Action<bool> callback, bool reconnect)
        {
            if (OnlineState)
            {
                // Stays null without reconnect, which is why every use below checks for null
                // before setting HasCompleted.
                HasCompletedContainer finishedContainer = null;
                // Captured by the dialog's cancel lambda and by the background task, so a user
                // cancel is seen by the loops on their next pass.
                bool reconnectCanceled = false;
                if (reconnect)
                {
                    TextValueContainer headerText = new TextValueContainer(Translation.RestartWaitDialogHeaderText);
                    TextValueContainer text = new TextValueContainer(Translation.RestartWaitDialogText);
                    finishedContainer = new HasCompletedContainer();
                    Messenger?.SendRequest(MessageTypeDefines.ShowProgressDialog, new RequestProgressDialogMessageArgs(headerText, text, finishedContainer, default(LoggingLevel), "Show restart progress", true, () =>
                    {
                        reconnectCanceled = true;
                        Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("reconnectCanceled set to true", default(LoggingLevel), "reconnectCanceled set to true"));
                    }));
                }

                // The reset is issued inside the write callback, so the tool file is written
                // before the device restarts; the callback's bool argument is not inspected.
                Logic?.WriteDataModelToolFileToDevice((b) =>
                {
                    CommunicationRequestDelegate?.Invoke()?.DeviceControl?.ResetDeviceAsync(rc =>
                    {
                        if (rc != MethodReturnCode.Success)
                        {
                            string headerText = Translation.CmmtAsLogicResetDeviceFailedText;
                            string text = string.Format(Translation.CmmtAsLogicReturnCodeText, rc);
                            string logText = $"ReturnCode = {rc}";
                            Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(default(InfoBoxMessageArgs.InfoBoxTypeDefine), headerText, text, LoggingLevel.Error, logText));
                        }
                        // The caller learns the reset result before the reconnect wait begins, so
                        // it does not wait up to 30 seconds for it.
                        callback?.Invoke(rc == MethodReturnCode.Success);
                        if (reconnect)
                        {
                            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Start reconnect", default(LoggingLevel), "Start reconnect"));
                            // Runs on a pool thread so the reset callback returns while the loops
                            // block on Task.Delay(...).Wait().
                            Task.Run(() =>
                            {
                                // Captured once and shared by both loops, so the whole
                                // disconnect-plus-connect wait is capped at about 30 seconds; if
                                // the device goes offline after 12 s, the connect phase has about
                                // 18 s left.
                                DateTime timeOut = DateTime.Now;
                                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Entering disconnect loop", default(LoggingLevel), "Entering disconnect loop"));

                                // The task first waits for the device to go offline, so a stale
                                // online state from before the reset is not taken as a reconnect.
                                while (OnlineState)
                                {
                                    // 30 × TicksPerSecond is 300,000,000 ticks, i.e. 30 seconds
                                    // past the start time.
                                    if (timeOut.Ticks + (TimeSpan.TicksPerSecond * 30) < DateTime.Now.Ticks)
                                    {
                                        if (finishedContainer != null)
                                            finishedContainer.HasCompleted = true;
                                        Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(default(InfoBoxMessageArgs.InfoBoxTypeDefine), Translation.RestartWaitDialogErrorHeaderText, Translation.RestartWaitDialogErrorText, LoggingLevel.Error, "Reconnect failed"));
                                        // Breaking here leaves OnlineState true, so the connect
                                        // loop below does not run and the task goes straight to
                                        // its final step.
                                        break; // Timeout
                                    }
                                    if (reconnectCanceled)
                                    {
                                        if (finishedContainer != null)
                                            finishedContainer.HasCompleted = true;
                                        Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Reconnect canceled", default(LoggingLevel), "Reconnect canceled"));
                                        // Returning skips the final completion and "done" log; the
                                        // dialog was already marked complete just above.
                                        return; // Abort
                                    }
                                    Task.Delay(1000).Wait();
                                }
                                // Catches a cancel that came in after the disconnect loop's last
                                // check.
                                if (!reconnectCanceled)
                                {
                                    Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Entering connect loop", default(LoggingLevel), "Entering connect loop"));
                                    while (!OnlineState)
                                    {
                                        if (timeOut.Ticks + (TimeSpan.TicksPerSecond * 30) < DateTime.Now.Ticks)
                                        {
                                            if (finishedContainer != null)
                                                finishedContainer.HasCompleted = true;
                                            Messenger?.Send(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(default(InfoBoxMessageArgs.InfoBoxTypeDefine), Translation.RestartWaitDialogErrorHeaderText, Translation.RestartWaitDialogErrorText, LoggingLevel.Error, "Reconnect failed"));
                                            // After a timeout, control falls through to the final
                                            // completion step.
                                            break; // Timeout
                                        }
                                        if (reconnectCanceled)
                                        {
                                            if (finishedContainer != null)
                                                finishedContainer.HasCompleted = true;
                                            Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Reconnect canceled", default(LoggingLevel), "Reconnect canceled"));
                                            return; // Abort
                                        }
                                        else
                                        {
                                            // The pause comes before each connect attempt, giving
                                            // the device a second between tries.
                                            Task.Delay(1000).Wait();

                                            // A true result from Connect ends the wait even before
                                            // a state message arrives; a null Logic also counts as
                                            // success.
                                            if ((Logic?.Connect(true) ?? true) == true)
                                            {
                                                if (finishedContainer != null)
                                                    finishedContainer.HasCompleted = true;
                                                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Valid reconnect", default(LoggingLevel), "Valid reconnect"));
                                                break;// Connect successful
                                            }
                                        }
                                    }
                                }
                                // This also closes the dialog when the loop ended because
                                // OnlineState turned true through a message; setting it again on
                                // other paths has no further effect here.
                                if (finishedContainer != null)
                                    finishedContainer.HasCompleted = true;
                                Messenger?.Send(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("Reconnect thread done", default(LoggingLevel), "Reconnect thread done"));
                            });
                        }
                    });
                });
            }
            else
            {
                // When offline, no file is written and no reset is sent.
                callback?.Invoke(false);
            }
        }
    }
}
