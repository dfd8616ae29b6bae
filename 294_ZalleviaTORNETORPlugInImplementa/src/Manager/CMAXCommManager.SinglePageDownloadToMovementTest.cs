/*
 * Implements the communication manager's command handlers for downloading a single configuration
 * page, tracking whether device and project match through a project identifier, reading and
 * acknowledging device errors, and starting or stopping motion actions such as positioning, demo
 * sequence, homing, identification and movement test. A page download is wrapped by
 * BeforeSpecialDownload and AfterSpecialDownload, which stop motion, switch the output data into
 * commissioning mode when commissioning parameters are involved, and enable or disable block
 * download around the transfer. Every motion start goes through PrepareMotionAction, which first
 * dispatches a full DownloadCommand and then decides from device status flags and dialogs whether
 * motion may begin. State is shared through the Params tree, mainly the Downloading flag, both
 * project identifiers and the device status flags. Each operating-mode change suspends cyclic
 * asynchronous calls and resumes them in a finally block.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.Communication;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.ASI;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties;
using Zallevia.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public partial class CMAXCommManager : DrivesCommManager
    {
        /// <summary>
        /// Command handler for downloading the page passed in e.Parameter; any other parameter type
        /// is ignored silently, and an invalid page only produces a validation message box. The
        /// steps run in a fixed order: stop motion, set the Downloading flag, report in the output
        /// window, check permission, mark the position table changed, run the special download
        /// bracket, clear the page's change flag, and finally broadcast AfterSynchronizeCommand.
        /// </summary>
        private void DownloadSinglePage(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "DownloadSinglePage"))
            {
                var page = e.Parameter as DrivesMainPage;
                if (page != null)
                {
                    if (page.IsValid())
                    {
                        try
                        {
                            try
                            {
                                // Runs before the Downloading flag is set, but inside the outer
                                // try, so the finally block still clears the flag if stopping
                                // throws.
                                Motion.Stop();   // Stop mechanical system!

                                // switch on flag for message filter to ignore identification- and movement test related messages
                                Params.Runtime.Mode.Downloading.Value = true;

                                var adapter = page.CommunicationAdapter;
                                // Builds the output line from the adapter's translated name; for a
                                // tab page adapter the tab's translated name is appended, giving
                                // "Download <page> - <tab>".
                                var item    = "Download " + ServiceProvider.TransTable[adapter.TranslationKey].TranslatedMsg;
                                if (adapter is TabPageCommunicationAdapter)
                                {
                                    item += " - " +
                                            ServiceProvider.TransTable[((TabPageCommunicationAdapter)adapter).TabPageTranslationKey].TranslatedMsg;
                                }

                                plugin.WriteToOutputWindow(item);

                                // Both flags stay false for adapters that are not
                                // CMAXCommunicationAdapter, so such pages skip the commissioning
                                // mode switching in the before and after steps.
                                var commissioningParameter = false;
                                var identificationParameter = false;
                                var theAdapter = adapter as CMAXCommunicationAdapter;
                                if (theAdapter != null)
                                {
                                    commissioningParameter = theAdapter.IsCommissioningParameter;
                                    identificationParameter = theAdapter.IsIdentificationParameter;
                                }

                                if (!plugin.CheckDownloadIsPossible(commissioningParameter, identificationParameter))
                                {
                                    // Returning from inside the try still runs the finally block,
                                    // so the Downloading flag is cleared on this path as well.
                                    return;
                                }

                                // The position table is flagged as changed when the device cannot
                                // take partial downloads or optimizing mode is on, and only for a
                                // page whose exact runtime type is DriveRecordsXPage; a derived
                                // page type does not match this comparison.
                                if ((!Params.Runtime.Device.PartialDownloadPossible.Value ||
                                    Params.Runtime.Mode.Optimizing.Value) &&
                                    page.GetType() == typeof(DriveRecordsXPage))
                                {
                                    ((CMAXDataManager)plugin.DataManager).SetPositionTableChanged();
                                }

                                // A false result means BeforeSpecialDownload already showed or
                                // logged the error, so neither Download nor AfterSpecialDownload
                                // runs.
                                if (BeforeSpecialDownload(commissioningParameter))
                                {
                                    var cancelDownload = false;
                                    // Cancellation is caught locally so that AfterSpecialDownload
                                    // still disables block download and restores the mode of
                                    // operation; it then suppresses the follow-up bookkeeping and
                                    // the AfterSynchronizeCommand.
                                    try
                                    {
                                        Download(new[] { adapter });
                                    }
                                    catch (CancelCommunicationMethodException ex)
                                    {
                                        logger.InfoFormat("User cancelled the {0}", ex.Message);
                                        cancelDownload = true;
                                    }

                                    AfterSpecialDownload(commissioningParameter);

                                    if (!cancelDownload)
                                    {
                                        // The page's change flag is cleared only while the device
                                        // reports TORNETOR control. With partial downloads
                                        // possible and no further download needed, a fresh project
                                        // identifier is written so that IsProjectUpToDate
                                        // afterwards reports a match.
                                        if (Params.Drives.Device.Status.TORNETORControl.Value)
                                        {
                                            ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver.ResetDataChanged(page.GetType());
                                            if (Params.Runtime.Device.PartialDownloadPossible.Value)
                                            {
                                                if (!plugin.IsDownloadNeeded)
                                                {
                                                    UpdateProjectIdentifier();
                                                }
                                            }
                                        }
                                        // Sent after every download that was not cancelled,
                                        // whether or not TORNETOR control is active, and it passes
                                        // the original event arguments on.
                                        ServiceProvider.SendCommand("AfterSynchronizeCommand", e);
                                    }
                                }
                            }
                            catch (StopMotionException ex)
                            {
                                ShowErrorDialog(ex);
                            }
                            catch (ExecuteMotionException ex)
                            {
                                ShowErrorDialog(ex);
                            }
                            catch (CommunicationMethodExecutionException ex)
                            {
                                // Communication failures are only logged here, with no dialog,
                                // unlike the motion exceptions above.
                                logger.Error("Method DownloadSinglePage is aborted because of communcation error", ex);
                            }
                        }
                        finally
                        {
                            // switch off flag for message filter
                            Params.Runtime.Mode.Downloading.Value = false;
                        }
                    }
                    else
                    {
                        ((DrivesGuiManager)plugin.GUIManager).ShowMessageBox(Translations.MessageDialogValidationErrorsExit.ID, Translations.MessageDialogValidationErrorTitle.ID,
                                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }
            }
        }
        
        /// <summary>
        /// Offers to download a page only when going online succeeded, the page validates and the
        /// change observer reports changed data for the page's type. On Yes the same event
        /// arguments are re-sent as DownloadSinglePageCommand, so the download itself goes through
        /// the regular command dispatch.
        /// </summary>
        private void DownloadChangedSinglePage(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "AskUserToDownloadSinglePage"))
            {
                var page = e.Parameter as DrivesMainPage;
                if (page != null)
                {
                    // Short-circuit order means validation and the change lookup are evaluated
                    // only once the connection succeeded.
                    if (goOnlineSuccessful &&
                        page.IsValid() &&
                        ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver.IsDataChanged(page.GetType()))
                    {
                        if (plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxDownloadChangedSinglePageMessage.ID, Translations.MessageBoxDownloadChangedSinglePageTitle.ID,
                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ServiceProvider.SendCommand("DownloadSinglePageCommand", e);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Undoes BeforeSpecialDownload: block download is disabled first, and for commissioning
        /// parameters the mode of operation goes back to RecordSelection and is written out. Cyclic
        /// calls stay suspended only during that mode write and are resumed in the finally block
        /// even if the write throws. Communication errors are logged and not reported to the
        /// caller.
        /// </summary>
        private void AfterSpecialDownload(bool commissioningParameter)
        {
            try
            {
                ExecuteSyncMethodExtended("DisableBlockDownload");

                if (commissioningParameter)
                {
                    SuspendCyclicAsyncCalls();
                    try
                    {
                        // A new manager is created for each use; the mode set on it is sent to the
                        // device by the WriteOutputData call that follows.
                        var iOBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);
                        iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                        ExecuteSyncMethod("WriteOutputData");
                    }
                    finally
                    {
                        ResumeCyclicAsyncCalls();
                    }
                }
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error("Method AfterSpecialDownload is aborted because of communcation error", ex);
            }
        }

        /// <summary>
        /// Prepares the device for a download and returns true only when every step succeeded; on
        /// any caught exception it returns false so the caller skips the download. For
        /// commissioning parameters the stop is reset and written, and then Commissioning mode is
        /// set and written as a second, separate write, in that order. Block download is enabled
        /// last, so a failing mode write leaves it disabled.
        /// </summary>
        private bool BeforeSpecialDownload(bool commissioningParameter)
        {
            try
            {
                // A second stop, because this method can be reached independently of
                // DownloadSinglePage's own stop.
                Motion.Stop();   // Stop mechanical system!

                if (commissioningParameter)
                {
                    SuspendCyclicAsyncCalls();
                    try
                    {
                        var iOBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);
                        iOBytesParameterManager.ResetStop();
                        ExecuteSyncMethod("WriteOutputData");
                        iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                        ExecuteSyncMethod("WriteOutputData");
                    }
                    finally
                    {
                        ResumeCyclicAsyncCalls();
                    }
                }

                ExecuteSyncMethodExtended("EnableBlockDownload");
            }
            catch (StopMotionException ex)
            {
                ShowErrorDialog(ex);
                return false;
            }
            catch (ExecuteMotionException ex)
            {
                ShowErrorDialog(ex);
                return false;
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error("Method BeforeSpecialDownload is aborted because of communcation error", ex);
                return false;
            }

            // Reached only when stop, the optional mode writes and EnableBlockDownload all
            // completed without exception.
            return true;
        }


        /// <summary>
        /// Reads the device's identifier into Params.Runtime.Device.ProjectIdentifier and compares
        /// it with the project's own. An empty project identifier always yields false, so an empty
        /// identifier on both sides never counts as up to date. A communication error also yields
        /// false.
        /// </summary>
        public bool IsProjectUpToDate()
        {
            try
            {
                ExecuteSyncMethodExtended("ReadDeviceProjectIdentifier");

                return Params.CMAX.ProjectIdentifier.Value.Length > 0 &&
                       Params.Runtime.Device.ProjectIdentifier.Value == Params.CMAX.ProjectIdentifier.Value;
            }
            catch (CommunicationMethodExecutionException ex)
            {
                logger.Error("Method IsProjectUpToDate is aborted because of communcation error", ex);
                return false;
            }
        }

        public void UpdateProjectIdentifier()
        {
            // Sets the new identifier in the project before writing, so project and device hold
            // the same value afterwards. The "N" format gives 32 hexadecimal digits without
            // hyphens, which is never empty and so passes the length check in IsProjectUpToDate.
            // Communication exceptions from the write reach the caller.
            Params.CMAX.ProjectIdentifier.Value = Guid.NewGuid().ToString("N");
            ExecuteSyncMethodExtended("WriteProjectIdentifier");
        }

        // This is needed if the drives shall immediately be in need to be downloaded
        public void DeviateProjectIdentifier()
        {
            // The order is reversed against UpdateProjectIdentifier: the current identifier goes
            // to the device first and only then does the project get a new GUID, so the two differ
            // and IsProjectUpToDate returns false.
            ExecuteSyncMethodExtended("WriteProjectIdentifier");
            Params.CMAX.ProjectIdentifier.Value = Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Error callback of the connection method; it marks the manager as disconnected.
        /// </summary>
        private void ConnectedMethod_Error(object sender, CallErrorEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ConnectedMethod_Error"))
            {
                connected = false;
            }
        }

        private void ConnectedMethod_Data(object sender, CallProgressEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ConnectedMethod_Data"))
            {
            }
        }

        /// <summary>
        /// Sends download log lines to the output window: any line containing "Error: " is shown as
        /// an error, otherwise one containing "Warning: " is shown as a warning. The CBUS check
        /// runs independently, so one line can produce both a plain output entry and a translated
        /// CBUS message.
        /// </summary>
        private void OnDownloadCommunicationMethodLog(object sender, LogEventArgs e)
        {
            if (e.LogMessage.IndexOf("Error: ") != -1)
            {
                Plugin.WriteToOutputWindow(OutputMessageType.Error, e.LogMessage);
            }
            else if (e.LogMessage.IndexOf("Warning: ") != -1)
            {
                Plugin.WriteToOutputWindow(OutputMessageType.Warning, e.LogMessage);
            }

            if (e.LogMessage.StartsWith("CBUSErrorMessage"))
            {
                GenerateCBUSErrorMessage(e);
            }
        }

        /// <summary>
        /// Builds a translated CBUS error line from the last comma-separated field of the log
        /// message. That field's first character is dropped and up to two characters after it are
        /// kept; a field of one character or fewer becomes "0". For example
        /// "CBUSErrorMessage,a,E12" gives "12", "E7" gives "7" and "E123" gives "12".
        /// </summary>
        private void GenerateCBUSErrorMessage(LogEventArgs e)
        {
            var split = e.LogMessage.Split(',');
            var errorCode = split[split.Length - 1];
            if (errorCode.Length <= 1)
            {
                errorCode = "0";
            }
            else if (errorCode.Length == 2)
            {
                errorCode = errorCode.Substring(1, 1);
            }
            else if (errorCode.Length >= 3)
            {
                errorCode = errorCode.Substring(1, 2);
            }

            // Each branch above leaves at least one character, so indexing position 0 is safe. A
            // first character with a code below 10 is a raw value rather than a digit character
            // and is turned into its digit, so character code 5 becomes "5"; any second character
            // is dropped in that case.
            if (errorCode[0] < 10)
            {
                errorCode = ((char)(errorCode[0] + '0')).ToString();
            }

            // split[0] is reused as the output buffer: translated header, the code in parentheses,
            // then the translation looked up under CBUSError.ID with the code appended. The other
            // fields are not used.
            split[0] = Translations.CBUSErrorMessage.TranslatedMsg;
            split[0] += " (" + errorCode + ")  ";
            split[0] += ((PlugInServiceProvider)Plugin.DataManager).TransTable.Translate(Translations.CBUSError.ID + errorCode);

            Plugin.WriteToOutputWindow(OutputMessageType.Error, split[0]);
        }

        private void SendCloseOnlineDialogs()
        {
            // Broadcasts the close request with empty arguments.
            ServiceProvider.SendCommand("CloseOnlineDialogCommand", CommandEventArgs.Empty);
        }
        
        /// <summary>
        /// Takes TORNETOR control in the device and then acknowledges the error, but only when the
        /// plug-in allows acknowledging. A failure to take control shows a dedicated message box;
        /// other exceptions are not caught here.
        /// </summary>
        public void AcknowledgeError(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "AcknowledgeError"))
            {
                try
                {
                    if (plugin.CheckAcknowledgeErrorIsPossible())
                    {
                        ((CMAXDataManager)plugin.DataManager).SetTORNETORControlInDevice(true, true);
                        Motion.AcknowledgeError();
                    }
                }
                catch (EnableTornetorException)
                {
                    plugin.DrivesGuiManager.ShowMessageBoxEnableTornetorControlFailed();
                }
            }
        }

        /// <summary>
        /// Runs the ReadControllerInformation method inside a progress dialog and then refreshes
        /// the version numbers and the device support data from what was read.
        /// </summary>
        private void UpdateControllerInformation(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadControllerInformation"))
            {
                ProgressDialog.ProgressMethod(Plugin, Translations.ReadControllerInformation.ID,
                                              MethodList["ReadControllerInformation"],
                                              false, true);
                ((CMAXDataManager)plugin.DataManager).UpdateVersionNumbers();
                ((CMAXDataManager)plugin.DataManager).UpdateDeviceSupport();
            }
        }

        /// <summary>
        /// Refreshes the input data first so the fault flag reflects the current device state. With
        /// the fault flag set, the error code is read and, when greater than zero, its translation
        /// key is returned in e.ReturnValue; a code of zero leaves ReturnValue unchanged. Without a
        /// fault, the stored error code is cleared to 0 so an old code does not remain.
        /// Communication exceptions are not caught here.
        /// </summary>
        private void ReadDeviceError(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ReadDeviceError"))
            {
                ExecuteSyncMethodExtended("DisplayInputData");

                var iOBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);
                if (iOBytesParameterManager.IsFaultFlagSet)
                {
                    ExecuteSyncMethodExtended("ReadDeviceError");

                    var errorCode = Params.Drives.Device.Data.ErrorCode.Value;

                    if (errorCode > 0)
                    {
                        e.ReturnValue = CMAXDataManager.MapErrorCode(errorCode).TranslationKey;
                    }
                }
                else
                {
                    Params.Drives.Device.Data.ErrorCode.Value = 0;
                }
            }
        }

        /// <summary>
        /// Acknowledges like AcknowledgeError, except that control is requested with a single
        /// argument, and after acknowledging it waits and then reloads the input data so the
        /// refreshed device status shows whether the error cleared. A wait cursor is shown during
        /// this sequence.
        /// </summary>
        private void AcknowledgeErrorWithDelay(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "AcknowledgeErrorWithDelay"))
            {
                try
                {
                    if (plugin.CheckAcknowledgeErrorIsPossible())
                    {
                        plugin.DrivesDataManager.SetTORNETORControlInDevice(true);

                        Cursor.Current = Cursors.WaitCursor;
                        Motion.AcknowledgeError();
                        // Thread.Sleep blocks the calling thread for delayBeforeReadErrorStatus
                        // milliseconds.
                        Thread.Sleep(delayBeforeReadErrorStatus);  // Delay to get a correct status of the device
                        ExecuteSyncMethodExtended("DisplayInputData");
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (EnableTornetorException)
                {
                    plugin.DrivesGuiManager.ShowMessageBoxEnableTornetorControlFailed();
                }
            }
        }
        
        /// <summary>
        /// Decides whether a motion command may start. It always dispatches DownloadCommand first.
        /// When the last operation succeeded and a download was needed, preventAction makes it
        /// return false; otherwise, with operation enabled, a pending fault must be acknowledged
        /// and the user must confirm in StartMotionDialog. When the last operation failed or no
        /// download was needed, a pending fault leads to the same acknowledge and confirm path,
        /// while without a fault it returns the last operation's success without a dialog. With
        /// operation not enabled the result is false. Every caller in this file passes false.
        /// </summary>
        private bool PrepareMotionAction(bool preventAction)
        {
            using (new AutoMethodLogger(logger, "PrepareMotionAction"))
            {
                // Evaluated before the download is sent, so it reflects the state before this
                // download. The second part simplifies to IsDownloadNeeded: for example, with
                // partial download possible and IsDownloadNeeded false the value is false, and the
                // else branch below decides the result.
                var downloadNeeded = !Params.Runtime.Device.PartialDownloadPossible.Value ||
                                     (Params.Runtime.Device.PartialDownloadPossible.Value &&
                                      plugin.IsDownloadNeeded);

                // Sent unconditionally, even when no download is needed; its outcome is read back
                // through LastUploadDownloadSyncStoreOperationSucceeded.
                ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);

                //
                // Success of download operation was changed, because home command was executed even if
                // no connection to device succeeded
                //
                if (Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value && downloadNeeded)
                {
                    if (preventAction)
                    {
                        if (Params.Drives.Device.Status.Error.Value)
                        {
                            // Fault is active -> show acknowledge error dialog
                            ServiceProvider.SendCommand("ShowAcknowledgeErrorDialogCommand", CommandEventArgs.Empty);
                        }

                        // Prevent test (dialog) of motion command
                        return false;
                    }
                    else
                    {
                        // With operation not enabled this branch falls through to the final return
                        // false.
                        if (Params.Drives.Device.Status.EnableOperation.Value)
                        {
                            if (Params.Drives.Device.Status.Error.Value)
                            {
                                // Fault is active -> show acknowledge error dialog
                                var e = CommandEventArgs.Empty;
                                ServiceProvider.SendCommand("ShowAcknowledgeErrorDialogCommand", e);
                                // The dialog's result comes back through the event arguments; a
                                // missing or non-DialogResult value is treated like a successful
                                // acknowledgement and the check continues.
                                if (e.ReturnValue is DialogResult && (DialogResult)e.ReturnValue == DialogResult.Cancel)
                                {
                                    // Error is still active -> abort this command
                                    return false;
                                }
                            }

                            // Ask for starting affirmation -> needed to unsure that customer is not near machine
                            var result = StartMotionDialog.ShowDialog(((DrivesGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider);
                            return result == DialogResult.OK;
                        }
                    }
                }
                else
                {
                    // This branch covers both a failed last operation and a successful operation
                    // that needed no download.
                    if (Params.Drives.Device.Status.EnableOperation.Value)
                    {
                        if (Params.Drives.Device.Status.Error.Value)
                        {
                            // Fault is active -> show acknowledge error dialog
                            var e = CommandEventArgs.Empty;
                            ServiceProvider.SendCommand("ShowAcknowledgeErrorDialogCommand", e);
                            if (e.ReturnValue is DialogResult && (DialogResult)e.ReturnValue == DialogResult.Cancel)
                            {
                                // Error is still active -> abort this command
                                return false;
                            }

                            if (preventAction)
                            {
                                // Prevent test (dialog) of motion command
                                return false;
                            }

                            // Ask for starting affirmation -> needed to unsure that customer is not near machine
                            var result = StartMotionDialog.ShowDialog(((DrivesGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider);
                            return result == DialogResult.OK;
                        }

                        // Without a pending fault no confirmation dialog is shown, and motion may
                        // start only if the last upload, download, sync or store operation
                        // succeeded.
                        return Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Stops motion and resets the identification and movement test progress values to 0; the
        /// progress values stay unchanged if stopping throws.
        /// </summary>
        private void Stop(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "Stop"))
            {
                try
                {
                    Motion.Stop();   // Stop mechanical system!

                    Params.Runtime.IdentificationData.Progress.Value = 0;
                    Params.Runtime.MovementTestData.Progress.Value = 0;
                }
                catch (StopMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method Stop is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Starts a positioning action for the record selected on axis 0. The action receives the
        /// stored index plus one, so a stored 0 becomes 1.
        /// </summary>
        private void StartPositioning(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartPositioning"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return; // Not all conditions fulfilled -> prevent start

                    // Abort is performed in motion class
                    var index = Params.CMAX.Axis[0].Plugin.IndexPositionTable.Value;
                    Motion.Start(new PositioningAction(index + 1));
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method StartPositioning is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// e.Parameter must hold a boxed bool; a null or differently typed parameter makes the
        /// unboxing cast throw an exception that these catch blocks do not handle.
        /// </summary>
        private void StartDemoSequence(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartDemoSequence"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return; // Not all conditions fulfilled -> prevent start

                    var doOnlyOneDirection = (bool)e.Parameter;

                    Motion.Start(new DemoSequenceAction(doOnlyOneDirection));
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method StartDemoSequence is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Validation is checked before the download requirement, so an invalid configuration shows
        /// the validation message even when a download is also required. Homing runs only when both
        /// checks pass.
        /// </summary>
        private void StartHomingCommand(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartHomingCommand"))
            {
                if (!plugin.IsValid())
                {
                    // Validation of configuration failed
                    Plugin.DrivesGuiManager.ShowMessageBox(
                        Translations.MessageBoxHomingValidationErrorsExit.ID,
                        Translations.MessageBoxHomingValidationErrorTitle.ID,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Configuration is valid
                    if (Params.Runtime.DownloadRequired.Value)
                    {
                        // Homing forbidden without download
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageBoxDownloadRequired.ID,
                            Translations.MessageBoxDownloadRequiredTitle.ID,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // No download required -> execute homing
                        Homing();
                    }
                }
            }
        }

        /// <summary>
        /// Starts homing only after PrepareMotionAction has downloaded and received confirmation.
        /// </summary>
        private void Homing()
        {
            using (new AutoMethodLogger(logger, "Homing"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return; // Not all conditions fulfilled -> prevent start

                    Motion.Start(new HomingAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method Homing is aborted because of communcation error", ex);
                }
            }
        }


        /// <summary>
        /// Same gatekeeping as homing, with a wait cursor shown while Identification runs.
        /// </summary>
        private void StartIdentification(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartIdentification"))
            {
                if (!plugin.IsValid())
                {
                    // Validation of configuration failed
                    Plugin.DrivesGuiManager.ShowMessageBox(
                        Translations.MessageBoxIdentificationValidationErrorsExit.ID,
                        Translations.MessageBoxIdentificationValidationErrorTitle.ID,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (Params.Runtime.DownloadRequired.Value)
                    {
                        // Identification forbidden without download
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageBoxDownloadRequired.ID,
                            Translations.MessageBoxDownloadRequiredTitle.ID,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Identification();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// e.ReturnValue starts as false and becomes true only after the whole reset sequence ran
        /// without exception; when deleting identification data is not allowed it stays false.
        /// Motion is stopped first in every case.
        /// </summary>
        private void ResetIdentification(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ResetIdentification"))
            {
                e.ReturnValue = false;

                try
                {
                    Motion.Stop();   // Stop mechanical system!

                    if (plugin.CheckDeleteIdentificationDataIsPossible())
                    {
                        // node guard must be stopped because changing of operation mode is done here
                        SuspendCyclicAsyncCalls();
                        //intermediate solution: reset identification is synchron Sdo
                        var iOBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);  // Address will not be used
                        // Commissioning mode is written before ResetIdentification is sent; the
                        // finally block returns the device to RecordSelection even if either call
                        // fails.
                        try
                        {
                            iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                            ExecuteSyncMethodExtended("WriteOutputData");
                            ExecuteSyncMethodExtended("ResetIdentification");
                        }
                        finally
                        {
                            // The inner finally resumes cyclic calls even when restoring
                            // RecordSelection fails, so the suspension never outlives this method.
                            try
                            {
                                iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                                ExecuteSyncMethodExtended("WriteOutputData");
                            }
                            finally
                            {
                                ResumeCyclicAsyncCalls();
                            }
                        }

                        e.ReturnValue = true;
                    }
                }
                catch (StopMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method ResetIdentification is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// The work piece mass check comes first so the user can back out before
        /// PrepareMotionAction dispatches a download.
        /// </summary>
        private void Identification()
        {
            using (new AutoMethodLogger(logger, "Identification"))
            {
                try
                {
                    if (!CheckWorkPieceMassForIdentification()) return; // Not all conditions fulfilled -> prevent start

                    if (!PrepareMotionAction(false)) return; // Not all conditions fulfilled -> prevent start

                    Motion.Start(new IdentifyingAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method Identification is aborted because of communcation error", ex);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when the online axis's default work piece mass differs from
        /// the mass stored for identification. Equal values or a Yes answer return true; No returns
        /// false.
        /// </summary>
        private bool CheckWorkPieceMassForIdentification()
        {
            if (Params.CMAX.Axis[Params.Runtime.OnlineAxisIndex.Value].ApplicationData.Defaults.WorkPieceMass.Value !=
                Params.Runtime.IdentificationData.Mass.Value)
            {
                if (plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxIdentificationWorkPieceMassMessage.ID,
                                                           Translations.MessageBoxIdentificationWorkPieceMassTitle.ID,
                                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same gatekeeping as identification: validation first, then the download requirement,
        /// then the test with a wait cursor.
        /// </summary>
        private void StartMovementTest(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartMovementTest"))
            {
                if (!plugin.IsValid())
                {
                    // Validation of configuration failed
                    Plugin.DrivesGuiManager.ShowMessageBox(
                        Translations.MessageBoxMovementTestValidationErrorsExit.ID,
                        Translations.MessageBoxMovementTestValidationErrorTitle.ID,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (Params.Runtime.DownloadRequired.Value)
                    {
                        // Movement test forbidden without download
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageBoxDownloadRequired.ID,
                            Translations.MessageBoxDownloadRequiredTitle.ID,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        MovementTest();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same stop, permission check and commissioning-mode bracket as
        /// ResetIdentification, but reports no result in e.ReturnValue. After RecordSelection is
        /// restored, the project identifier is also written, inside the same try so cyclic calls
        /// are resumed even if that write fails.
        /// </summary>
        private void SkipMovementTest(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "SkipMovementTest"))
            {
                try
                {
                    Motion.Stop();   // Stop mechanical system!

                    if (plugin.CheckSkipMovementTestIsPossible())
                    {
                        // node guard must be stopped because changing of operation mode is done here
                        SuspendCyclicAsyncCalls();

                        // Intermediate solution: skip movement test is Sync Sdo
                        var iOBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);  // Address will not be used
                        try
                        {
                            // The mode change must reach the device before SkipMovementTest is
                            // sent, hence the WriteOutputData between them.
                            iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning); 
                            ExecuteSyncMethodExtended("WriteOutputData");
                            ExecuteSyncMethodExtended("SkipMovementTest");
                        }
                        finally
                        {
                            try
                            {
                                iOBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                                ExecuteSyncMethodExtended("WriteOutputData");
                                ExecuteSyncMethodExtended("WriteProjectIdentifier");
                            }
                            finally
                            {
                                ResumeCyclicAsyncCalls();
                            }
                        }
                    }
                }
                catch (StopMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method SkipMovementTest is aborted because of communcation error", ex);
                }
            }
        }
    }
}
