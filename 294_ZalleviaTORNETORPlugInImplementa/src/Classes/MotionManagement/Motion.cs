/*
 * Drives one axis through a state machine: the current MotionState receives Start, Stop and Abort
 * under startStopLock, and states replace themselves through ChangeState, which disposes the
 * outgoing state first. Device exchange goes through the shared comm manager. CommitSettings
 * writes the output bytes held in IOBytes, reads inputs back and validates FAULT, ENABLED and
 * acknowledgments under communicationLock, the same lock that guards trace, brake, enable and
 * fault acknowledgement. Actions and states use the internal helpers to suspend and resume cyclic
 * polling around writes and to start or stop observing device status.
 */
using System;
using Plugin = Zallevia.TORNETOR.PlugInBase.PlugIn;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement
{
    public class Motion : IMotion, IDisposable
    {
        private static readonly ILogger logger = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        /// <summary>
        /// Serializes direct device exchanges (commit, trace, brake, enable, acknowledge) so that
        /// one caller's writes and read-backs do not interleave with another's.
        /// </summary>
        private object communicationLock = new object();
        /// <summary>
        /// Guards state transitions; it is public because RunningState's motion-complete handler
        /// takes it before replacing the state.
        /// </summary>
        public object startStopLock = new object();

        private int axisIndex;
        private CMAXCommManager commManager;
        private IOBytesParameterManager ioBytes;

        /// <summary>
        /// Starts as StoppedState and is replaced only through ChangeState.
        /// </summary>
        private MotionState myState;

        public Motion(CMAXCommManager commManager, int axisIndex)
        {
            this.commManager = commManager;
            this.axisIndex = axisIndex;
            // IOBytes is built from the ServiceProvider property, which reads commManager, so
            // commManager must be assigned before this line.
            this.ioBytes = new IOBytesParameterManager(ServiceProvider, axisIndex);

            logger.Log(LogLevel.Debug, "Start in state stopped.");
            // StoppedState's constructor clears the moving flag and motion mode in the parameters,
            // so construction publishes a not-moving status.
            myState = new StoppedState(this);
        }

        internal VariableCollection GlobalVariables { get { return commManager.ServiceProvider.GlobalVariables; } }
        internal IEditorServiceProvider ServiceProvider { get { return commManager.ServiceProvider; } }
        /// <summary>
        /// Params and Translations cast the service provider's shared objects on every access
        /// instead of caching them.
        /// </summary>
        internal ICMAXVarsT Params { get { return (ICMAXVarsT) ServiceProvider.GlobalVariables; } }
        internal CMAXTranslationTable Translations { get { return (CMAXTranslationTable) ServiceProvider.TransTable; } }
        internal IOBytesParameterManager IOBytes { get { return ioBytes; } }
        internal int AxisIndex { get { return axisIndex; } }

        /// <summary>
        /// Checks for faults by default; pass false to the two-argument overload to skip the FAULT
        /// and clamping checks.
        /// </summary>
        public void Start(IMotionAction action)
        {
            Start(action, true);
        }

        public void Start(IMotionAction action, bool faultCheck)
        {
            using (new AutoMethodLogger(logger, "Start"))
            {
                lock (startStopLock)
                {
                    // Both checks run before the state sees the action: with faultCheck true, a
                    // set FAULT flag or active clamping refuses the start with a translated
                    // StartMotionException.
                    if (faultCheck && IOBytes.IsFaultFlagSet)
                    {
                        throw new StartMotionException(Translations.MotionExceptionFAULTFlagSet.TranslatedMsg);
                    }
                    if (faultCheck && IsClampingActive())
                    {
                        throw new StartMotionException(Translations.MotionExceptionClampingActive.TranslatedMsg);
                    }
                    // What happens next depends on the state: StoppedState runs any action,
                    // MovingManualRunningState runs only ManualMoveToPositionAction, and
                    // RunningState inherits the logging no-op.
                    myState.Start(action);
                }
            }
        }

        public void Stop()
        {
            using (new AutoMethodLogger(logger, "Stop"))
            {
                lock (startStopLock)
                {
                    // In RunningState a device error is rethrown as StopMotionException only while
                    // the open flag is set; StoppedState swallows or logs its failures.
                    myState.Stop();
                }
            }
        }

        public void Reset()
        {
            using (new AutoMethodLogger(logger, "Reset"))
            {
                lock (startStopLock)
                {
                    // Forces StoppedState without writing to the device; disposing the old state
                    // unhooks any motion-complete handler.
                    ChangeState(new StoppedState(this));
                }
            }
        }

        public void StartTrace()
        {
            using (new AutoMethodLogger(logger, "StartTrace"))
            {
                // With an invalid trace configuration nothing is downloaded; the UI is sent to the
                // configuration page and an error box is shown.
                if (Params.CMAX.Axis[AxisIndex].TraceConfiguration.GetVar().Valid)
                {
                    lock (communicationLock)
                    {
                        // The configuration is saved for the online axis index from the runtime
                        // parameters, held in a local that shadows the axisIndex field.
                        int axisIndex = Params.Runtime.OnlineAxisIndex.Value;
                        // use the generated configuration from cmax editor
                        string downloadDir = Path.Combine(((Plugin)commManager.Plugin).DevicePath, "Download");
                        Directory.CreateDirectory(downloadDir);
                        // Each start writes a new uniquely dated file into the device's Download
                        // folder, which CreateDirectory creates when missing.
                        string configurationFile = CMAXCommManager.CreateUniqueDatedFileName(Path.Combine(downloadDir, "traceconfig.bin"));
                        TraceConfigurationManager.SaveTraceConfiguration(Params, axisIndex, configurationFile);

                        FileDownload fileDownload = new FileDownload(ServiceProvider, ((DrivesGuiManager)((Plugin)commManager.Plugin).GUIManager).FrameworkForm, commManager);
                        // download file
                        if (fileDownload.Download(FileNumber.TraceConfiguration, configurationFile))
                        {
                            // Runs only after a successful download; a failed download ends the
                            // method without a message from this code.
                            ExecuteSyncMethodExtended("ConfigureTrace");
                            // Only an Ok result enables automatic upload, resets the status and
                            // starts the trace; any other result shows the text of its enum entry
                            // as the error.
                            if (Params.Runtime.Trace.ConfigurationResult.Value == CMAXVarsT.RuntimeT.TraceT.ConfigurationResultEnum.Ok)
                            {
                                Params.Runtime.AutoTraceUploadEnabled.Value = true;
                                // reset trace status to waiting to fix bug with old trace status observer
                                Params.Runtime.Trace.Status.Value = CMAXVarsT.TraceStatusTypeEnum.WaitingForStart;
                                ExecuteSyncMethodExtended("StartTrace");
                                commManager.StartCyclicTraceStatusCall(true);
                            }
                            else
                                commManager.Plugin.DrivesGuiManager.ShowMessageBox(Params.Runtime.Trace.ConfigurationResult.EnumEntries[(int)Params.Runtime.Trace.ConfigurationResult.Value].Text, Translations.MessageBoxErrorConfiguringTraceTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else 
                {
                    ServiceProvider.SendCommand("SelectTraceConfigurationPageCommand", CommandEventArgs.Empty);
                    commManager.Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxErrorConfiguringTrace.ID, Translations.MessageBoxErrorConfiguringTraceTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void StopTrace()
        {
            using (new AutoMethodLogger(logger, "StopTrace"))
            {
                lock (communicationLock)
                {
                    // A trace waiting for its stop event is stopped normally; any other status
                    // aborts it.
                    if (Params.Runtime.Trace.Status.Value == CMAXVarsT.TraceStatusTypeEnum.WaitingForStop)
                    {
                        //Wir stoppen bei eventtriggered nach stop event trigger
                        ExecuteSyncMethodExtended("StopTrace");
                    }
                    else
                    {
                        ExecuteSyncMethodExtended("AbortTrace");
                    }
                }
            }
        }

        public void SetBrakeInDevice(bool enable)
        {
            using (new AutoMethodLogger(logger, "SetBrakeInDevice"))
            {
                lock (communicationLock)
                {
                    logger.Debug("Set/Reset brake");
                    // Brake polarity follows the device setting: with IODataBrakeActivation Set,
                    // enable=true sets the brake bit; otherwise enable=true clears it, so the bit
                    // is inverted.
                    if (Params.Runtime.DeviceStatus.IODataBrakeActivation.Value == CMAXVarsT.BrakeActivationEnum.Set)
                    {
                        if (enable)
                        {
                            IOBytes.SetBrake();
                        }
                        else
                        {
                            IOBytes.ResetBrake();
                        }
                    }
                    else
                    {
                        if (enable)
                        {
                            IOBytes.ResetBrake();
                        }
                        else
                        {
                            IOBytes.SetBrake();
                        }
                    }

                    logger.Debug("Write output data");
                    // The changed bit is written and inputs plus axis information are read back so
                    // the parameters match the device; unlike CommitSettings, nothing here checks
                    // FAULT or acknowledgments.
                    ExecuteSyncMethodExtended("WriteOutputData");
                    logger.Debug("Read input data");
                    ExecuteSyncMethodExtended("DisplayInputData");
                    logger.Debug("Read enhanced axis information");
                    ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");
                }
            }
        }

        public void SetEnableOperationInDevice(bool enable)
        {
            using (new AutoMethodLogger(logger, "SetEnableOperationInDevice"))
            {
                lock (communicationLock)
                {
                    try
                    {
                        if (enable)
                        {
                            IOBytes.SetEnable();
                        }
                        else
                        {
                            IOBytes.ResetEnable();
                        }

                        // Cyclic polling is suspended only after the flag is changed locally, and
                        // resumed after read-back, also when a communication call throws.
                        SuspendCyclicAsyncCalls();

                        logger.Debug("Write output data");
                        ExecuteSyncMethodExtended("WriteOutputData");
                        logger.Debug("Read input data");
                        ExecuteSyncMethodExtended("DisplayInputData");
                        logger.Debug("Read enhanced axis information");
                        ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");

                        // Polling resumes here on success, and also in the catch below, where
                        // communication failures are swallowed rather than thrown.
                        ResumeCyclicAsyncCalls();
                    }
                    catch (CommunicationMethodExecutionException e)
                    {
                        //do not throw this exception for reset ENABLE flag
                        ResumeCyclicAsyncCalls();
                    }
                }
                // Disabling also aborts the current state. This runs outside communicationLock and
                // takes startStopLock inside Abort; a StopMotionException is shown as a dialog,
                // and communication failures are swallowed.
                if (!enable)
                {
                    try
                    {
                        //try to use abort because it handles fault flag differently
                        Abort();
                    }
                    catch (StopMotionException e)
                    {
                        ShowErrorDialog(e.Message, e);
                    }
                    catch (CommunicationMethodExecutionException e)
                    {
                        //do not throw this exception for reset ENABLE flag
                    }
                }
            }
        }

        public void AcknowledgeError()
        {
            using (new AutoMethodLogger(logger, "AcknowledgeError"))
            {
                lock (communicationLock)
                {
                    try
                    {
                        SuspendCyclicAsyncCalls();
    
                        //new behavior: acknowledge TORNETOR control when available
                        if (((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
                        {
                            // While this tool holds device control, the start, home and both jog
                            // flags are cleared and written before faults are reset.
                            logger.Debug("Reset Start Flags");
                            IOBytes.ResetStart();
                            IOBytes.ResetHome();
                            IOBytes.ResetJoggingNegative();
                            IOBytes.ResetJoggingPositive();
                            ExecuteSyncMethodExtended("WriteOutputData");
                        }

                        //because of old firmware or parameterized edio on ccaw (fw 2.1.0) we must use wallpass
                        //if old api is not available, wallpass confuses the status.fcterror with status.fctcontrol 
                        //but is therefore not a problem (because of parameterized edio on ccaw)
                        //and because of PAROFF bit of wallpass everything is fine
                        ExecuteSyncMethodExtended("ResetFaults");
                        logger.Debug("Reset faults");
                        ExecuteSyncMethodExtended("ResetFaults");


                        // The read-back refreshes status so a cleared FAULT shows up in the
                        // parameters; communication failures below only resume polling.
                        logger.Debug("Read input data");
                        ExecuteSyncMethodExtended("DisplayInputData");
                        logger.Debug("Read enhanced axis information");
                        ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");

                        ResumeCyclicAsyncCalls();
                    }
                    catch (CommunicationMethodExecutionException e)
                    {
                        //do not throw this exception for acknowledge faults
                        ResumeCyclicAsyncCalls();
                    }
                }
            }
        }

        /// <summary>
        /// Clamping counts as active only when axis 0 has a clamping unit installed and enhanced
        /// status reports clamping; without a unit the result is false.
        /// </summary>
        private bool IsClampingActive()
        {
            return Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.Value
                ? Params.Runtime.EnhancedStatus.ClampingActive.Value
                : false;
        }

        private void Abort()
        {
            using (new AutoMethodLogger(logger, "Abort"))
            {
                lock (startStopLock)
                {
                    // The base MotionState.Abort calls Stop, so unless a state overrides it, an
                    // abort is a stop under the same lock.
                    myState.Abort();
                }
            }
        }

        internal void ChangeState(MotionState state)
        {
            using (new AutoMethodLogger(logger, "ChangeState"))
            {
                // The old state is disposed before the swap so a RunningState unhooks its
                // completion handler. Reset, the actions and the completion handler call this
                // method while holding startStopLock.
                myState.Dispose();
                myState = state;
            }
        }

        internal void ExecuteSyncMethodExtended(string commMethodName)
        {
            // Device calls go by method name to the comm manager; its exceptions, such as
            // CommunicationMethodExecutionException, propagate to the caller.
            commManager.ExecuteSyncMethodExtended(commMethodName);
        }

        internal void SendCommand(string command, CommandEventArgs e)
        {
            commManager.ServiceProvider.SendCommand(command, e);
        }

        internal void SuspendCyclicAsyncCalls()
        {
            commManager.SuspendCyclicAsyncCalls();
        }

        internal void ResumeCyclicAsyncCalls()
        {
            commManager.ResumeCyclicAsyncCalls();
        }

        internal void ShowErrorDialog(string message, Exception e)
        {
            commManager.ShowErrorDialog(message, e);
        }

        internal void ShowErrorDialogAsync(String message, Exception e)
        {
            commManager.ShowErrorDialogAsync(message, e);
        }

        internal void StartObservingDeviceStatus()
        {
            // RunningState adds this poll, with interval 200, on entry and removes it when motion
            // completes.
            commManager.AddCyclicAsyncCall("ReadEnhancedAxisInformation", 200);
        }

        internal void StopObservingDeviceStatus()
        {
            commManager.RemoveCyclicAsyncCall("ReadEnhancedAxisInformation");
        }

        /// <summary>
        /// Writes pending output bytes and checks the device accepted them. Throws
        /// TORNETORControlLostException without TORNETOR control, DeviceErrorException when FAULT is set,
        /// ENABLED is missing or acknowledgments fail.
        /// </summary>
        internal void CommitSettings()
        {
            lock (communicationLock)
            {
                logger.Debug("Check tornetor control status");
                // TORNETOR control is re-read first because output writes are only meaningful while
                // this tool has control.
                ExecuteSyncMethodExtended("ReadTORNETORControl");
                if (((IDrivesVarsT) Params).Drives.Device.Status.TORNETORControl.Value)
                {
                    logger.Debug("Write output data");
                    ExecuteSyncMethodExtended("WriteOutputData");
                    logger.Debug("Read input data");
                    ExecuteSyncMethodExtended("DisplayInputData");
                    logger.Debug("Read enhanced axis information");
                    ExecuteSyncMethodExtended("ReadEnhancedAxisInformation");

                    // Checks run in order (FAULT, then ENABLED, then acknowledgments), so a set
                    // FAULT is reported even if ENABLED is also missing. Each failure throws
                    // DeviceErrorException after the outputs were already written.
                    if (!IOBytes.IsFaultFlagSet)
                    {
                        if (IOBytes.IsEnabledFlagSet)
                        {
                            try
                            {
                                IOBytes.CheckAcknowledgments();
                            }
                            catch (CheckAcknowledgmentException e)
                            {
                                logger.ErrorFormat("Output bytes are not set because of '{0}'.", e, e.Message);
                                // Only the message carries over; the acknowledgment exception is
                                // logged but not attached as an inner exception.
                                throw new DeviceErrorException(e.Message);
                            }
                        }
                        else
                        {
                            logger.Error("Output bytes are not set because of 'ENABLED flag reset in device'.");
                            throw new DeviceErrorException(Translations.MotionExceptionENABLEDFlagReset.TranslatedMsg);
                        }
                    }
                    else
                    {
                        logger.Error("Output bytes are not set because of 'FAULT flag set in device'.");
                        throw new DeviceErrorException(Translations.MotionExceptionFAULTFlagSet.TranslatedMsg);
                    }
                }
                else
                {
                    logger.Error("TORNETOR control lost.");
                    throw new TORNETORControlLostException();
                }
            }
        }

        public void Dispose()
        {
            // Disposes only the current state, which unhooks a running state's completion handler.
            myState.Dispose();
        }
    }
}
