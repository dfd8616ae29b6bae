/*
 * Turns editor commands into CMAX device communication: manual motion actions, resetting the
 * movement test, starting and stopping traces with cyclic trace status polling, uploading trace
 * data, the firmware dialog and flashing, and writing optimization values. Most handlers run
 * inside an AutoMethodLogger scope, log a CommunicationMethodExecutionException instead of
 * rethrowing it, and show motion exceptions in an error dialog. The motion handlers share one
 * pattern: PrepareMotionAction decides whether to go on, then Motion.Start receives a new action
 * object. Trace monitoring is split so that StartCyclicTraceStatusCall reads the status once
 * before BeginCyclicTraceStatusCalling decides whether to register the periodic ReadTraceStatus
 * call, and EndCyclicTraceStatusCalling removes it again depending on the status. The fields
 * uploadingTraceData and onlyFirmwareDownload are set and cleared here around the upload and the
 * go-online path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Common.Signals;
using Zallevia.Common.Translation;
using Zallevia.Communication;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Enum;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement.Actions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.Scan;
using Zallevia.Common.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Communication.ModbusRTUProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.Common.Extensions;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.Xml;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public partial class CMAXCommManager : DrivesCommManager
    {
        #region Methods

        #region Methods dealing with communication of CMAX specific values and commands
        /// <summary>
        /// Stops any running motion first, then only continues when the plugin reports the reset as
        /// possible. The reset runs with cyclic calls suspended and the IO bytes in commissioning
        /// mode, and the nested finally blocks restore record selection mode, rewrite output data
        /// and the project identifier, and resume cyclic calls even when the reset or a restore
        /// write throws. A StopMotionException raised by Motion.Stop is caught by the same handler
        /// below, so a failed stop shows a dialog and skips the reset entirely.
        /// </summary>
        void ResetMovementTest(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ResetMovementTest"))
            {
                try
                {
                    Motion.Stop();
                    if (plugin.CheckResetMovementTestIsPossible())
                    {
                        // Suspended here and resumed only in the innermost finally, so every path
                        // that gets past the possibility check also reaches
                        // ResumeCyclicAsyncCalls, even if a restore write throws first.
                        SuspendCyclicAsyncCalls();
                        IOBytesParameterManager ioBytesParameterManager = new IOBytesParameterManager(ServiceProvider, 0);
                        try
                        {
                            // IO bytes must be set to either commissioning mode or record selection mode before any control data setting!
                            ioBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                            // The mode change is pushed to the device by this write before the
                            // reset method runs, keeping the order required by the comment above.
                            ExecuteSyncMethodExtended("WriteOutputData");

                            ExecuteSyncMethodExtended("ResetMovementTest");
                        }
                        finally
                        {
                            // The inner try makes ResumeCyclicAsyncCalls run even when restoring
                            // the mode or writing the project identifier fails; that failure then
                            // propagates to the catch blocks below.
                            try
                            {
                                // Restore former IO bytes selection
                                ioBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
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
                catch (StopMotionException mex)
                {
                    // Both motion exception types are shown to the user, while communication
                    // errors below are only logged and the handler returns normally.
                    ShowErrorDialog(mex);
                }
                catch (ExecuteMotionException mex)
                {
                    ShowErrorDialog(mex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ResetMovementTest is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Unlike the other motion handlers this one takes no command arguments. If
        /// PrepareMotionAction returns false the method returns silently without starting anything;
        /// exceptions other than the two caught types propagate to the caller.
        /// </summary>
        void MovementTest()
        {
            using (new AutoMethodLogger(logger, "MovementTest"))
            {
                try
                {
                    // A false result ends the handler with no dialog or log entry from this
                    // method.
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new MovementTestAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method MovementTest is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Follows the shared motion pattern: prepare with false, then start a
        /// ManualMoveToPositionAction; motion failures show a dialog, communication failures are
        /// only logged.
        /// </summary>
        void ManualMoveToPosition(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualMoveToPosition"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualMoveToPositionAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualMoveToPosition is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Same pattern as ManualMoveToPosition with a ManualMoveSingleLeftAction.
        /// </summary>
        void ManualMoveSingleLeft(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualMoveSingleLeft"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualMoveSingleLeftAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualMoveSingleLeft is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Same pattern as ManualMoveSingleLeft, differing only in the action class it starts.
        /// </summary>
        void ManualMoveSingleRight(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualMoveSingleRight"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualMoveSingleRightAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualMoveSingleRight is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// One of only two handlers in this file that pass true to PrepareMotionAction; its
        /// counterpart is ManualMoveContRight.
        /// </summary>
        void ManualMoveContLeft(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualMoveContLeft"))
            {
                try
                {
                    // true here, where the single-step and force handlers pass false.
                    if (!PrepareMotionAction(true)) return;
                    Motion.Start(new ManualMoveContLeftAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualMoveContLeft is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Mirrors ManualMoveContLeft, including the true argument to PrepareMotionAction, with a
        /// ManualMoveContRightAction.
        /// </summary>
        void ManualMoveContRight(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualMoveContRight"))
            {
                try
                {
                    if (!PrepareMotionAction(true)) return;
                    Motion.Start(new ManualMoveContRightAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualMoveContRight is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Force handlers use the same prepare-then-start pattern with false; this one starts a
        /// ManualSetForceAction.
        /// </summary>
        void ManualSetForce(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualSetForce"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualSetForceAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualSetForce is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Same as ManualSetForce but starts a ManualIncreaseForceAction.
        /// </summary>
        void ManualIncreaseForce(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualIncreaseForce"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualIncreaseForceAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualIncreaseForce is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Same as ManualSetForce but starts a ManualDecreaseForceAction.
        /// </summary>
        void ManualDecreaseForce(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "ManualDecreaseForce"))
            {
                try
                {
                    if (!PrepareMotionAction(false)) return;
                    Motion.Start(new ManualDecreaseForceAction());
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method ManualDecreaseForce is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Calls neither PrepareMotionAction nor any catch block, so every exception from
        /// Motion.Start reaches the command caller; it also passes false as the second argument,
        /// which no other handler here does.
        /// </summary>
        void StartIODirect(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "StartIODirect"))
            {
                Motion.Start(new IODirectAction(), false);
            }
        }

        /// <summary>
        /// Toggles the trace from the runtime Running flag: a false flag starts the trace, a true
        /// flag stops it. The flag is read once, so the choice rests on its value at the moment of
        /// the command.
        /// </summary>
        void Trace(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "Trace"))
            {
                if (!Params.Runtime.Trace.Running.Value)
                    StartTrace();
                else
                    StopTrace();
            }
        }

        /// <summary>
        /// Motion failures show a dialog, communication failures are only logged, and other
        /// exceptions propagate.
        /// </summary>
        void StartTrace()
        {
            using (new AutoMethodLogger(logger, "StartTrace"))
            {
                try
                {
                    Motion.StartTrace();
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method StartTrace is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Error handling is identical to StartTrace.
        /// </summary>
        void StopTrace()
        {
            using (new AutoMethodLogger(logger, "StopTrace"))
            {
                try
                {
                    Motion.StopTrace();
                }
                catch (ExecuteMotionException ex)
                {
                    ShowErrorDialog(ex);
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method StopTrace is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Starts cyclic trace status monitoring.
        /// </summary>
        /// <param name="traceStarted">Set to true if trace was just started (in asynchronous trace status call)</param>
        public void StartCyclicTraceStatusCall(bool traceStarted)
        {
            try
            {
                // In addition to immediately starting the cyclic monitoring, the trace status
                // is called once to determine whether trace is still running or not
                ExecuteSyncMethodExtended("ReadTraceStatus");
                // Reached only if the one-off read succeeded, so a failed read leaves no periodic
                // call registered.
                BeginCyclicTraceStatusCalling(traceStarted);
            }
            catch (CommunicationMethodExecutionException cex)
            {
                // The exception is logged and swallowed; callers get no signal that monitoring did
                // not start.
                logger.Log(LogLevel.Error, "Cyclic trace status monitoring could not be started!", cex);
            }
        }

        /// <summary>
        /// Starts cyclic trace status monitoring by adding a periodic call.
        /// </summary>
        void BeginCyclicTraceStatusCalling(bool traceStarted)
        {
            // Example: traceStarted false with status Idle adds no call; traceStarted true with
            // status Idle adds it; a status of MeasurementFinished or WaitingForConfiguration
            // never adds it, whatever traceStarted is. Any other status adds the call even when
            // traceStarted is false.
            CMAXVarsT.TraceStatusTypeEnum status = Params.Runtime.Trace.Status.Value;
            // Monitoring is started if the trace was just started or is not idle,
            // unless the measurement is finished or waits for configuration
            if ((traceStarted || status != CMAXVarsT.TraceStatusTypeEnum.Idle) &&
                status != CMAXVarsT.TraceStatusTypeEnum.MeasurementFinished &&
                status != CMAXVarsT.TraceStatusTypeEnum.WaitingForConfiguration)
            {
                // Registers ReadTraceStatus as a cyclic asynchronous call, passing 700 as its
                // interval argument.
                AddCyclicAsyncCall("ReadTraceStatus", 700);
            }
        }

        /// <summary>
        /// Closes cyclic trace status monitoring by removing the appropriate periodic call.
        /// </summary>
        public void EndCyclicTraceStatusCalling()
        {
            // Removal depends only on the current runtime status. WaitingForStart,
            // MeasurementFinished and WaitingForConfiguration remove the call; any other status,
            // Idle included, leaves it registered.
            CMAXVarsT.TraceStatusTypeEnum status = Params.Runtime.Trace.Status.Value;
            // If no action happens, the cyclic trace status is already finished or still not intended to run.
            if (status == CMAXVarsT.TraceStatusTypeEnum.WaitingForStart ||
                status == CMAXVarsT.TraceStatusTypeEnum.MeasurementFinished ||
                status == CMAXVarsT.TraceStatusTypeEnum.WaitingForConfiguration)
            {
                RemoveCyclicAsyncCall("ReadTraceStatus");
            }
        }

        /// <summary>
        /// Command entry point that makes sure the upload runs on the framework form's UI thread.
        /// Invoke is synchronous, so a caller on another thread blocks until the upload and any
        /// dialogs it shows have finished.
        /// </summary>
        void UploadTraceData(string command, EditorSDK.CommandEventArgs e)
        {
            if (((DrivesGuiManager)plugin.GUIManager).FrameworkForm.InvokeRequired)
                ((DrivesGuiManager)plugin.GUIManager).FrameworkForm.Invoke(new MethodInvoker(UploadTraceData));
            else
                UploadTraceData();
        }

        /// <summary>
        /// Does the actual upload on the UI thread. The uploadingTraceData flag makes a second call
        /// made while one is running return at once, and the finally block clears the flag on every
        /// exit path, including exceptions that are not caught here.
        /// </summary>
        void UploadTraceData()
        {
            using (new AutoMethodLogger(logger, "UploadTraceData"))
            {
                if (uploadingTraceData)
                    return;
                try
                {
                    uploadingTraceData = true;
                    // A running demo sequence is stopped through the StopCommand before the upload
                    // starts.
                    if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.DemoSequence)
                        ServiceProvider.SendCommand("StopCommand", EditorSDK.CommandEventArgs.Empty);
                    // Builds a path such as <DevicePath>\Upload\traceData followed by a
                    // yyyyMMddHHmmss stamp and .bin; the Upload folder is created next if it does
                    // not exist yet.
                    string traceDataFilePath = CreateUniqueDatedFileName(Path.Combine(Path.Combine(plugin.DevicePath, "Upload"), "traceData.bin"));
                    Directory.CreateDirectory(Path.GetDirectoryName(traceDataFilePath));
                    FileUpload fileUpload = new FileUpload(ServiceProvider, ((DrivesGuiManager)plugin.GUIManager).FrameworkForm, this);
                    // A false result from Upload skips parsing and display without any message
                    // from this method.
                    if (fileUpload.Upload(FileNumber.TraceData, traceDataFilePath))
                    {
                        int axisIndex = Params.Runtime.OnlineAxisIndex.Value;
                        // The trace variable library is taken for the currently online axis index,
                        // so the file is interpreted with that axis's variable definitions.
                        TraceDataManager traceDataManager = new TraceDataManager(TraceVariable.GetLibrary(Params, axisIndex));
                        TraceData traceData = traceDataManager.OpenDocument(traceDataFilePath);
                        // The parsed data and its file path are handed on through
                        // ShowTraceDataCommand rather than shown here directly.
                        ServiceProvider.SendCommand("ShowTraceDataCommand", new EditorSDK.CommandEventArgs(new TraceInfo(traceDataFilePath, traceData)));
                        // Only in optimizing mode, and only when the first axis's trace view is
                        // set to NewView, the view is switched to ActiveView with old data
                        // overlaid; any other setting is left untouched.
                        if (Params.Runtime.Mode.Optimizing.Value && Params.CMAX.Axis[0].TraceConfiguration.View.NewData.Value == CMAXVarsT.NewDataTypeEnum.NewView)
                        {
                            Params.CMAX.Axis[0].TraceConfiguration.View.NewData.Value = CMAXVarsT.NewDataTypeEnum.ActiveView;
                            Params.CMAX.Axis[0].TraceConfiguration.View.OldData.Value = CMAXVarsT.OldDataTypeEnum.Overlay;
                        }
                    }
                }
                catch (CommunicationMethodExecutionException ex)
                {
                    logger.Error("Method UploadTraceData is aborted because of communcation error", ex);
                }
                catch (DocumentException docex)
                {
                    // Falls back to the untranslated exception message when the translation table
                    // returns null for it.
                    string message = ((TranslationTable)ServiceProvider.TransTable).Translate(docex.Message) ?? docex.Message;
                    string stackTrace = docex.StackTrace;
                    ErrorDialog.ShowDialog(((DrivesGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider, message, stackTrace);
                }
                finally
                {
                   uploadingTraceData = false;
                }
            }
        }

        /// <summary>
        /// Inserts a yyyyMMddHHmmss stamp between the file name and its extension and repeats while
        /// a file with that name exists. Each pass starts from the already stamped path, so a
        /// collision yields a second stamp: traceData.bin becomes traceData&lt;stamp&gt;.bin and,
        /// if that exists, traceData&lt;stamp&gt;&lt;stamp&gt;.bin. The invariant culture keeps the
        /// digits independent of the user's locale.
        /// </summary>
        public static string CreateUniqueDatedFileName(string path)
        {
            using (new AutoMethodLogger(logger, "CreateDatedFileName"))
            {
                do
                {
                    string fileName = Path.GetFileNameWithoutExtension(path);
                    string extension = Path.GetExtension(path);
                    string dateTime = String.Format(CultureInfo.InvariantCulture, "{0}{1:yyyyMMddHHmmss}{2}", fileName, DateTime.Now, extension);
                    path = Path.Combine(Path.GetDirectoryName(path), dateTime);
                }
                while (File.Exists(path));
                return path;
            }
        }

        /// <summary>
        /// Shows the firmware dialog and starts firmware download if desired and possible.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="e">The <see cref="EditorSDK.CommandEventArgs"/> instance containing the event data.</param>
        void ShowFirmwareDialog(string command, EditorSDK.CommandEventArgs e)
        {
            // Online, it requires either a running bootloader or a correctly entered password,
            // otherwise it shows a no-write-access warning; after that the plugin must allow a
            // firmware download before the dialog opens. Offline, it only sets
            // onlyFirmwareDownload and goes online. The finally block clears that flag, so the
            // flag is true only while GoOnline runs, and anything that reads it has to do so
            // during that call.
            using (new AutoMethodLogger(logger, "ShowFirmwareDialog"))
            {
                try
                {
                    Plugin.DrivesGuiManager.FrameworkForm.Focus();
                    if (IsOnline())
                    {
                        if (IsBootloaderRunning() || Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
                        {
                            if (plugin.CheckFirmwareDownloadIsPossible())
                            {
                                bool allowFirmwareDownloadsOnlyOfficialVersion = false;
                                string projectFirmwareVersion = string.Empty;
                                // A Boolean parameter sets the official-version-only switch; a
                                // null or non-Boolean parameter leaves it false.
                                if (e != null && e.Parameter != null)
                                {
                                    if (e.Parameter is Boolean)
                                        allowFirmwareDownloadsOnlyOfficialVersion = (Boolean)e.Parameter;
                                }
                                // An Unknown project firmware version is passed as an empty
                                // string; every other value is passed as its text form.
                                switch (Params.CMAX.Configuration.ProjectFirmwareVersion.Value)
                                {
                                    case CMAXVarsT.FirmwareVersionEnum.Unknown:
                                        // Keep projectFirmwareVersion empty so it can be set
                                        // by FirmwareDialog!
                                        projectFirmwareVersion = string.Empty;
                                        break;
                                    default:
                                        projectFirmwareVersion = Params.CMAX.Configuration.ProjectFirmwareVersion.TextValue;
                                        break;
                                }
                                DialogResult result = FirmwareDialog.ShowDialog(ServiceProvider, allowFirmwareDownloadsOnlyOfficialVersion, projectFirmwareVersion);
                                // The dialog result goes back to the command caller through
                                // ReturnValue when event arguments were supplied.
                                if (e != null)
                                    e.ReturnValue = result;
                            }
                        }
                        else
                        {
                            Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxNoWriteAccessMessage.ID, Translations.MessageBoxNoWriteAccessTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Start firmware download using the firmware dialog
                        onlyFirmwareDownload = true;
                        // Sets the flag before going online; the flag is cleared again in the
                        // finally block below.
                        GoOnline();
                    }
                }
                finally
                {
                    onlyFirmwareDownload = false;
                }
            }
        }

        /// <summary>
        /// Reports success through e.ReturnValue, which starts out false and turns true only after
        /// Flash returns, so a declined confirmation, a non-FirmwareHeader parameter or an
        /// exception from Flash all leave it false. The event arguments must not be null because
        /// ReturnValue is set before any check.
        /// </summary>
        void FirmwareDownload(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "FirmwareDownload"))
            {
                e.ReturnValue = false;
                if (e.Parameter is FirmwareHeader)
                {
                    FirmwareHeader firmwareHeader = e.Parameter as FirmwareHeader;
                    string path = ((CMAXDataManager)plugin.DataManager).FirmwareFilesPath;
                    // The firmware file is looked up by the header's file name inside the data
                    // manager's firmware folder.
                    path = Path.Combine(path, firmwareHeader.FileName);

                    IWin32Window owner = Plugin.DrivesGuiManager.FrameworkForm;
                    // When the command came from a dialog, that dialog becomes the owner of the
                    // confirmation box and of the flashing UI; otherwise the framework form is
                    // used.
                    DialogCommandEventArgs dialogArgs = e as DialogCommandEventArgs;
                    if (dialogArgs != null)
                        owner = dialogArgs.Owner;
                    // With the bootloader running, the short-circuit skips the confirmation and
                    // flashing starts at once; otherwise only a Yes answer continues.
                    if (IsBootloaderRunning() ||
                        MessageBox.Show(owner, Translations.MessageBoxFlashFirmwareMessage.TranslatedMsg,
                                        Translations.MessageBoxFlashFirmwareTitle.TranslatedMsg,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Switches the output tab to its first page before flashing starts.
                        Plugin.OutputTab.SelectedIndex = 0;
                        FlashFirmware flashFirmware = new FlashFirmware(ServiceProvider, owner, this);
                        flashFirmware.Flash(path);
                        e.ReturnValue = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the communication method with the given name
        /// </summary>
        /// <param name="name">The name of the communication method</param>
        /// <returns>The communication method</returns>
        public new CommunicationMethod GetCommunicationMethod(string name)
        {
            // Passes straight to the base implementation; the new modifier hides the inherited
            // member when it is called through a CMAXCommManager reference.
            return base.GetCommunicationMethod(name);
        }

        /// <summary>
        /// Synchronizes the optimiziation status for CMAX optimiziation session
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeSynchronize(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeSynchronize"))
            {
                // If the plugin reports that optimizing is not possible, Synchronize is never
                // called thanks to the short-circuit; either that case or a failed synchronization
                // clears the Optimizing flag.
                if (!plugin.CheckOptimizeIsPossible() || !Synchronize(Translations.MessageBoxOptimizeSynchronizationMessage.ID))
                    Params.Runtime.Mode.Optimizing.Value = false;
            }
        }

        /// <summary>
        /// Writes the auxiliary mass from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeAuxiliaryMass(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeAuxiliaryMass"))
            {
                try
                {
                    // Example: an auxiliary mass of 2 against a default work piece mass of 0 sets
                    // the PNU 403 bit; equal values leave the bit as it is, because this method
                    // only ever sets it and never clears it.
                    if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value != Params.Runtime.OptimizeData.PositionData.Defaults.WorkPieceMass.Value)
                    {
                        PositionTableParameterManager positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, 0);
                        // only set PNU bit for auxiliary mass, if the mass changed, in case it is reset later
                        positionTableParameterManager.SetPNU403Bit(Params.Runtime.OptimizeData.PositionData.PositionTableEntry,
                            PositionTableConstants.BitPosition.AuxiliaryMass, true);
                    }
                    // The write runs whether or not the bit was set above.
                    ExecuteSyncMethodExtended("WriteOptimizeWorkpieceMass");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeAuxiliaryMass is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the acceleration from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeAcceleration(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeAcceleration"))
            {
                try
                {
                    // Same rule as for the auxiliary mass: the bit is set only when the entry's
                    // acceleration differs from the default and is never cleared here.
                    if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value != Params.Runtime.OptimizeData.PositionData.Defaults.Acceleration.Value)
                    {
                        PositionTableParameterManager positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, 0);
                        // only set PNU bit for acceleration, if the acceleration changed, in case it is reset later
                        positionTableParameterManager.SetPNU403Bit(Params.Runtime.OptimizeData.PositionData.PositionTableEntry,
                            PositionTableConstants.BitPosition.Acceleration, true);
                    }
                    // The write always runs, even when the bit was left unchanged.
                    ExecuteSyncMethodExtended("WriteOptimizeAcceleration");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeAcceleration is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the deceleration from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeDeceleration(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeDeceleration"))
            {
                try
                {
                    // Same comparison against the default as for acceleration, here for the
                    // Deceleration bit.
                    if (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value != Params.Runtime.OptimizeData.PositionData.Defaults.Deceleration.Value)
                    {
                        PositionTableParameterManager positionTableParameterManager = new PositionTableParameterManager(ServiceProvider, 0);
                        // only set PNU bit for deceleration, if the deceleration changed, in case it is reset later
                        positionTableParameterManager.SetPNU403Bit(Params.Runtime.OptimizeData.PositionData.PositionTableEntry,
                            PositionTableConstants.BitPosition.Deceleration, true);
                    }
                    // Runs whether or not the Deceleration bit was set above.
                    ExecuteSyncMethodExtended("WriteOptimizeDeceleration");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeDeceleration is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize gain for position control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizePositionGainFactor(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizePositionGainFactor"))
            {
                try
                {
                    // A single synchronous write with no change check and no PNU bit handling,
                    // unlike the mass, acceleration and deceleration handlers.
                    ExecuteSyncMethodExtended("WriteOptimizeGainPositionControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    // As in every optimize handler, a communication failure is only logged and the
                    // command returns normally without user feedback.
                    logger.Error("Method OptimizePositionGainFactor is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize damping factor for position control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizePositionDampingFactor(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizePositionDampingFactor"))
            {
                try
                {
                    // Single write of the position damping value, with no comparison against a
                    // default.
                    ExecuteSyncMethodExtended("WriteOptimizeDampPositionControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizePositionDampingFactor is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize filter factor for position control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizePositionFilterFactor(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizePositionFilterFactor"))
            {
                try
                {
                    // Single write of the position filter factor; the method name is passed
                    // exactly as registered, Filterfactor spelling included.
                    ExecuteSyncMethodExtended("WriteOptimizeFilterfactorPositionControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizePositionFilterFactor is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize gain for force control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeForceGainFactor(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeForceGainFactor"))
            {
                try
                {
                    // Single write of the force control gain, with the same error handling as the
                    // position handlers.
                    ExecuteSyncMethodExtended("WriteOptimizeGainForceControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeForceGainFactor is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize dynamic amplification for force control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeForceDynamicAmplification(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeForceDynamicAmplification"))
            {
                try
                {
                    // Single write of the dynamic amplification for force control, with no change
                    // check.
                    ExecuteSyncMethodExtended("WriteOptimizeDynamicAmplificationForceControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeForceDynamicAmplification is aborted because of communcation error", cex);
                }
            }
        }

        /// <summary>
        /// Writes the optimize filter factor for force control from runtime to device
        /// </summary>
        /// <param name="command">The string id of the calling object as registered in managers command collections</param>
        /// <param name="e">The event argument of the command call if any</param>
        void OptimizeForceFilterFactor(string command, EditorSDK.CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "OptimizeForceFilterFactor"))
            {
                try
                {
                    // Single write of the force filter factor, mirroring the position filter
                    // handler.
                    ExecuteSyncMethodExtended("WriteOptimizeFilterfactorForceControl");
                }
                catch (CommunicationMethodExecutionException cex)
                {
                    logger.Error("Method OptimizeForceFilterFactor is aborted because of communcation error", cex);
                }
            }
        }
        #endregion
    }
}
