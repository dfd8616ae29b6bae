/*
 * Drives a CMAX device over the CPX/CI communication layer: resetting the node and entering CI
 * terminal mode, checking the connection, closing it, and formatting the send/receive history for
 * error dialogs. BeforeDownload and BeforeSync call PrepareDownload, which stops motion, switches
 * the output bytes to commissioning mode and enables block download. AfterDownload and AfterSync
 * call FinishDownload, which disables block download and switches back to record selection.
 * Synchronize and the name, hardware and unit-system helpers read device values into the shared
 * Params tree, show a dialog and act on the choice. Each outcome is read back from Params status
 * flags.
 */
using System;
using System.Collections;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System.Diagnostics;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication.CPXPARProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization;
using Zallevia.TORNETOR.PlugInBase.Drives.Plugin;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using System.Threading;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Variables;
using Zallevia.TORNETOR.PlugInBase.Drives.Variables;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.MotionManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using System.Globalization;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    public partial class CMAXCommManager : DrivesCommManager
    {
        /// <summary>
        /// Resets the CPX-Node if possible and starts the CI-terminalmode
        /// </summary>
        public void CpxReset()
        {
            // Only OpenCommTimeoutException is caught here. Any other failure of the reset call
            // leaves the method before the wait and the terminal-mode start.
            try
            {
                // The reset method depends on the module code at the master position in the
                // runtime module list. The send/receive interface picks between the first two
                // branches and the generic reset.
                int moduleCode = this.Params.Runtime.CPXModules[this.Params.Runtime.CPXMasterPosition.Value].ModuleCode.Value;
                // Module code 0xd0 over Ethernet uses its own reset method. Any code over a
                // non-Ethernet interface falls through to the generic SoftwareReset.
                if (moduleCode == 0xd0 && SendReceiveMode == SendReceiveInterfaceMode.Ethernet)
                {
                    Debug.WriteLine("-> SoftwareReset (FEC over Ethernet)");
                    ((GenericCICommunicationMethod)this.GetCommunicationMethod("SoftwareResetatFECoverEthernet")).Prefix =
                        string.Empty;
                    // The prefix on the shared method object is cleared just before the call, so
                    // the reset frame goes out without it. Every later use of that method object
                    // keeps the empty prefix.
                    ExecuteSyncCustomMethod(this.GetCommunicationMethod("SoftwareResetatFECoverEthernet"), 1000);
                }
                else if (moduleCode == 0xd4 && SendReceiveMode == SendReceiveInterfaceMode.Ethernet)
                {
                    Debug.WriteLine("-> SoftwareReset (FB32 over Ethernet)");
                    // Module code 0xd4 over Ethernet uses the reset variant without protected
                    // mode, with the same 1000 timeout as the other branches.
                    ExecuteSyncCustomMethod(this.GetCommunicationMethod("SoftwareResetWithoutProtectedMode"), 1000);
                }
                else
                {
                    Debug.WriteLine("-> SoftwareReset");
                    ExecuteSyncCustomMethod(this.GetCommunicationMethod("SoftwareReset"), 1000);
                }
            }
            catch (OpenCommTimeoutException te)
            {
                // A timeout here is logged and then ignored, so the wait and the terminal-mode
                // start still run after a node that did not answer.
                logger.Error("Error during SoftwareReset, possible not responding cpx-node with ethernet communication.", te);
            }
            // The wait cursor covers the fixed 8000 ms pause. The pause blocks the calling thread
            // and gives the node time to restart before the terminal-mode call.
            Cursor.Current = Cursors.WaitCursor;
            Debug.WriteLine("Sleep before CPX-node reacts after Software reset");
            Thread.Sleep(8000);
            Debug.WriteLine("StartCITerminalMode");
            StartCITerminalMode();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the StartCITerminalMode method under temporary timeouts, then restores the
        /// device-validation timeouts and retry count.
        /// </summary>
        public void StartCITerminalMode()
        {
            int sendTimeout = DeviceValidationSendTimeout;
            int receiveTimeout = DeviceValidationReceiveTimeout;
            int streamTimeout = DeviceValidationStreamTimeout;
            int retryCount = DeviceValidationRetryCount;

            // During the start call the fourth argument is c_historyQueueSize, not
            // DeviceValidationRetryCount. The real retry count is set only in the finally block.
            SetTimeout(sendTimeout, receiveTimeout, streamTimeout, c_historyQueueSize);

            // The timeouts and the real retry count go back even if StartCITerminalMode throws.
            try
            {
                this.ExecuteSyncMethodExtended("StartCITerminalMode");
            }
            finally
            {
                SetTimeout(sendTimeout, receiveTimeout, streamTimeout, retryCount);
            }
        }
        
        /// <summary>
        /// Logs off with GoOffline, but only when cmaxConnected is set. A failure is logged as a
        /// warning, and base.CloseInterface still runs from the finally block.
        /// </summary>
        protected override void CloseInterface()
        {
            try
            {
                if (this.cmaxConnected)
                {
                    this.ExecuteSyncMethod("GoOffline");
                }
            }
            catch (Exception e)
            {
                logger.Log(LogLevel.Warn, "CMAXCommManager:CloseInterface()  Log off from device failed!", e);
            }
            finally
            {
                try
                {
                    // This call has its own catch, so an Exception from the base close is logged
                    // and not rethrown. The method therefore returns normally whether or not
                    // log-off or close succeeded.
                    base.CloseInterface();
                }
                catch (Exception e)
                {
                    logger.Log(LogLevel.Warn, "base.CloseInterface()  Log off from device failed!", e);
                }
            }
        }

        /// <summary>
        /// Reports the connection state by running StartCITerminalMode synchronously. connected is
        /// set to true first, and the method returns whatever value it holds after the call and its
        /// data/error handlers finish.
        /// </summary>
        protected override bool IsDeviceConnected()
        {
            connected = true;

            // The overall timeout allows every attempt to use the full send, receive and stream
            // timeouts. For example, retry count 2 with 1000, 1000 and 500 ms gives (2 + 1) * 2500
            // = 7500 ms.
            CommunicationInterfaceManager.Singleton.ExecuteMethodSync(DeviceDescriptor, MethodList["StartCITerminalMode"], new SyncEventHandlers(this.ConnectedMethod_Data, this.ConnectedMethod_Error, this.ConnectedMethod_Error), (DeviceValidationRetryCount + 1) * (DeviceValidationSendTimeout + DeviceValidationReceiveTimeout + DeviceValidationStreamTimeout));
            // The communication methods are configured after the check, whether it succeeded or
            // not.
            this.ConfigureCommunicationMethods();
            
            return connected;
        }

        /// <summary>
        /// Enabling and disabling both pass through SetEnableOperationInDevice to the Motion
        /// object.
        /// </summary>
        protected override void EnableOperationInDevice()
        {
            SetEnableOperationInDevice(true);
        }

        protected override void DisableOperationInDevice()
        {
            SetEnableOperationInDevice(false);
        }

        /// <summary>
        /// Builds the history shown in error dialogs, one entry per send/receive item, with the
        /// command unchanged and the received text cleaned up.
        /// </summary>
        protected override HistoryLogList GetFormattedHistory(object[] historyItems)
        {
            HistoryLogList history = new HistoryLogList();
            foreach (MethodSendReceiveEventArgs historyItem in historyItems)
            {   
                string command = historyItem.Command;
                string received = historyItem.ReceivedData;
                // The CRLF-plus-prompt sequence is removed first, so the 'R' split below sees only
                // the reply text.
                received = received.Replace("\r\n>", "");

                string[] optimizeRead = received.Split('R');
                // Only a reply with exactly two 'R' characters (three parts) is regrouped. Any
                // other reply is kept as it is after the prompt removal.
                if (optimizeRead.Length == 3)
                {
                        // A 16-character tail is split into eight 2-character groups. For example,
                        // "aRbR0123456789ABCDEF" becomes "aRbR 01 23 45 67 89 AB CD EF".
                        if (optimizeRead[2].Length == 16)
                    {
                        received = optimizeRead[0] + "R" + optimizeRead[1] + "R " + optimizeRead[2].Substring(0, 2) + " " + optimizeRead[2].Substring(2, 2) + " " + optimizeRead[2].Substring(4, 2) + " " + optimizeRead[2].Substring(6, 2) + " " + optimizeRead[2].Substring(8, 2) + " " + optimizeRead[2].Substring(10, 2) + " " + optimizeRead[2].Substring(12, 2) + " " + optimizeRead[2].Substring(14, 2);
                    }
                    else
                    {
                        // A 14-character tail is split as 2, 1, 3 and 8 characters. For example,
                        // "12345678901234" becomes "12 3 456 78901234". Tails of any other length
                        // are left unchanged.
                        if(optimizeRead[2].Length == 14)
                        {
                            received = optimizeRead[0] + "R" + optimizeRead[1] + "R " + optimizeRead[2].Substring(0, 2) + " " + optimizeRead[2].Substring(2, 1) + " " + optimizeRead[2].Substring(3, 3) + " " + optimizeRead[2].Substring(6, 8);
                        }
                    }
                }

                history.Add(new HistoryLog(command, received));
            }
            return history;
        }

        /// <summary>
        /// Command handler that ignores its command name and arguments and always disables
        /// operation in the device.
        /// </summary>
        private void DisableEnableOperation(string command, CommandEventArgs e)
        {
            DisableOperationInDevice();
        }

        private void SetEnableOperationInDevice(bool enable)
        {
            Motion.SetEnableOperationInDevice(enable);
        }

        #region Download/Upload

        /// <summary>
        /// Download continues only if PrepareDownload succeeds. The position table is then marked
        /// as changed before the base pre-download step decides the result.
        /// </summary>
        protected override bool BeforeDownload()
        {
            using(new AutoMethodLogger(logger, "BeforeDownload"))
            {
                if (PrepareDownload())
                {
                    ((CMAXDataManager)plugin.DataManager).SetPositionTableChanged();
                    return base.BeforeDownload();
                }
                return false;
            }
        }

        /// <summary>
        /// Readies the device for a block download and returns false if motion or communication
        /// fails. Exceptions of other types are not caught and propagate to the caller.
        /// </summary>
        private bool PrepareDownload()
        {
            try
            {
                // The IO-byte manager is built without an axis index, unlike the per-axis one in
                // SynchronizeHardwareConfiguration.
                IOBytesParameterManager ioBytes = new IOBytesParameterManager(ServiceProvider);
                Motion.Stop();

                //Suspend cyclic calls to avoid message frag errors
                SuspendCyclicAsyncCalls();
                try
                {
                    // Output data is written twice: first with the stop reset, then with
                    // commissioning mode set. Each change is sent in its own WriteOutputData call.
                    ioBytes.ResetStop();
                    ExecuteSyncMethod("WriteOutputData");
                    ioBytes.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                    ExecuteSyncMethod("WriteOutputData");
                }
                finally
                {
                    //Resume cyclic calls
                    ResumeCyclicAsyncCalls();
                }
                // Block download is enabled only after cyclic calls have resumed, so this call
                // runs with them active.
                ExecuteSyncMethodExtended("EnableBlockDownload");
            }
            catch (StopMotionException e)
            {
                // Motion errors are shown to the user. Communication errors below are only logged,
                // and both return false, which cancels the download.
                ShowErrorDialog(e);
                return false;
            }
            catch (ExecuteMotionException e)
            {
                ShowErrorDialog(e);
                return false;
            }
            catch (CommunicationMethodExecutionException cmee)
            {
                logger.Error("Method PrepareDownload is aborted because of communcation error", cmee);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gates a sync operation on download preparation when the device is under TORNETOR
        /// control.
        /// </summary>
        protected override bool BeforeSync()
        {
            using (new AutoMethodLogger(logger, "BeforeSync"))
            {
                // Without TORNETOR control the sync goes ahead without download preparation, and
                // AfterSync then skips the finishing step.
                if (Params.Drives.Device.Status.TORNETORControl.Value)
                {
                    if (PrepareDownload())
                    {
                        return base.BeforeSync();
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// FinishDownload runs unconditionally after a download, unlike AfterSync. Its
        /// communication errors are logged inside it, so base.AfterDownload is still reached.
        /// </summary>
        protected override void AfterDownload()
        {
            using (new AutoMethodLogger(logger, "AfterDownload"))
            {
                FinishDownload();
            }
            base.AfterDownload();
        }

        protected override void AfterSync()
        {
            using (new AutoMethodLogger(logger, "AfterSync"))
            {
                // This reads the control flag again at the end of the sync, not the value
                // BeforeSync saw.
                if (Params.Drives.Device.Status.TORNETORControl.Value)
                {
                    FinishDownload();
                }
            }
            base.AfterSync();
        }

        /// <summary>
        /// Reverses PrepareDownload: block download is disabled first, then the output bytes switch
        /// to record-selection mode under suspended cyclic calls.
        /// </summary>
        private void FinishDownload()
        {
            try
            {
                ExecuteSyncMethodExtended("DisableBlockDownload");

                IOBytesParameterManager ioBytes = new IOBytesParameterManager(ServiceProvider);

                //Suspend cyclic calls to avoid message frag errors
                SuspendCyclicAsyncCalls();
                try
                {
                    ioBytes.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.RecordSelection);
                    ExecuteSyncMethod("WriteOutputData");
                }
                finally
                {
                    //Resume cyclic calls
                    ResumeCyclicAsyncCalls();
                }
            }
            catch (CommunicationMethodExecutionException cmee)
            {
                // A communication error is logged and swallowed. If DisableBlockDownload fails,
                // the mode switch to record selection is skipped.
                logger.Error("Method FinishDownload is aborted because of communcation error", cmee);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Collects the indices of every CPX module whose module code equals the configured
        /// controller type's numeric value. The list is empty when the module count is zero or
        /// nothing matches.
        /// </summary>
        private ArrayList GetCMAXModulPositions()
        {
            ArrayList CMAXModulePositionList = new ArrayList();

            int count = this.Params.Runtime.CPXModuleCount.Value;
            CMAXVarsT.ControllerTypeEnum controllerType = this.Params.CMAX.Configuration.ControllerType.Value;

            for(int i = 0; i < count; i++)
            {
                int moduleCode = this.Params.Runtime.CPXModules[i].ModuleCode.Value;

                if (moduleCode == (int)controllerType)
                    CMAXModulePositionList.Add (i);
            }

            return CMAXModulePositionList;
        }

        /// <summary>
        /// Parameter read/write errors get a specific translated dialog. Every other error goes to
        /// the base handler.
        /// </summary>
        protected override void ShowCommunicationError(CommStatus commStatus, string message, CallErrorEventArgs callErrorEventArgs)
        {
            if (callErrorEventArgs != null && callErrorEventArgs.Error is ParameterErrorDescription)
            {
                ParameterErrorDescription errorDescription = (ParameterErrorDescription)callErrorEventArgs.Error;
                string messageBoxText;
                // Only the function name "WritePNU" selects the write-error text. Any other
                // function is reported as a read error.
                if (errorDescription.Function == "WritePNU")
                    messageBoxText = Translations.MessageBoxParameterWriteError.TranslatedMsg;
                else
                    messageBoxText = Translations.MessageBoxParameterReadError.TranslatedMsg;
                string pnuName = ServiceProvider.TransTable.Translate("PNUObjects_" + errorDescription.ParameterName);
                // If no translation exists, the raw parameter name is shown. An unknown error id
                // is formatted into the generic unknown-error text.
                if (pnuName == null) pnuName = errorDescription.ParameterName;
                string translatedError = ServiceProvider.TransTable.Translate("DRAVOLIXError." + errorDescription.ErrorId);
                if (translatedError == null)
                    translatedError = string.Format(CultureInfo.InvariantCulture, Translations.MessageBoxParameterErrorUnkown.TranslatedMsg, errorDescription.ErrorId);

                string errorText = string.Format(CultureInfo.InvariantCulture, messageBoxText, pnuName, translatedError);

                // The dialog is posted with BeginInvoke to the framework form's UI thread and does
                // not block here. It carries the formatted history captured at this moment.
                base.Plugin.DrivesGuiManager.FrameworkForm.BeginInvoke(new ShowCommunicationErrorDialogDelegate(CommunicationErrorDialog.ShowDialog), base.Plugin.DrivesGuiManager.FrameworkForm, ServiceProvider, errorText, Translations.MessageBoxParameterErrorTitle.ID, GetFormattedHistory(this.GetHistoryEntries()));
            }
            else
            {
                base.ShowCommunicationError(commStatus, message, callErrorEventArgs);
            }
        }

        /// <summary>
        /// Reads both firmware checksums from the device into Params, then compares the stored
        /// values. A mismatch shows an error box and returns false.
        /// </summary>
        private bool IsFirmwareChecksumValid()
        {
            ExecuteSyncMethodExtended("ReadNominalFirmwareChecksum");
            ExecuteSyncMethodExtended("ReadActualFirmwareChecksum");

            if (Params.Runtime.Checksum.ActualChecksum.Value == Params.Runtime.Checksum.NominalChecksum.Value)
            {
                return true;
            }
            else
            {
                plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageBoxChecksumErrorMessage.ID, Translations.MessageBoxChecksumErrorTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads the device name into Params and compares it with the plugin name, ignoring case
        /// under the invariant culture.
        /// </summary>
        private bool IsNameSynchronized()
        {
            ExecuteSyncMethodExtended("ReadDevicename");
            string project = Params.Runtime.Device.DeviceName.Value;
            return String.Compare(project, plugin.PluginName, true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// Lets the user pick which side's name wins. The result is true only when the chosen name
        /// ends up applied.
        /// </summary>
        private bool SynchronizeName()
        {
            using (new AutoMethodLogger(logger, "SynchronizeName"))
            {
                string device = Params.Runtime.Device.DeviceName.Value;
                // The device name counts as usable if it already equals the plugin name (ignoring
                // case) or if the plugin accepts it as valid and unique.
                bool newDeviceNameIsValid = String.Compare(device, plugin.PluginName, true, CultureInfo.InvariantCulture) == 0 || plugin.CheckPlugInNameIsValidAndUnique(device);

                switch (NameSynchronizationDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider, device, plugin.PluginName))
                {
                    case CMAXConstants.SynchronizationAction.FromDevice:
                        // An invalid device name is shown in a warning and the plugin keeps its
                        // name. Otherwise the plugin is renamed to the device name. Either way the
                        // validity check is returned.
                        if (!newDeviceNameIsValid)
                        {
                            string messageBoxText = base.Plugin.GetTranslation(Translations.MessageBoxWrongDeviceName.ID);
                            messageBoxText = string.Format(CultureInfo.CurrentCulture, messageBoxText, device);
                            base.Plugin.DrivesGuiManager.ShowMessageBox(messageBoxText, Translations.MessageBoxWrongDeviceNameTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            plugin.PluginName = device;
                        }
                        return newDeviceNameIsValid;

                    case CMAXConstants.SynchronizationAction.FromProject:
                        // Writing the project name to the device requires the TORNETOR password to
                        // have been entered correctly. Without it a warning is shown and false is
                        // returned.
                        if (Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
                        {
                            if (plugin.CheckRenamingIsPossible())
                            {
                                ExecuteSyncMethodExtended("WriteDevicenameUser");

                                // Check if the download was sucessful
                                ExecuteSyncMethodExtended("ReadDevicename");
                                // The name is read back after the write, and success is an exact,
                                // case-sensitive match with the plugin name, unlike the
                                // case-insensitive checks used elsewhere.
                                return Params.Runtime.Device.DeviceName.Value == plugin.PluginName;
                            }
                            return false;
                        }
                        else
                        {
                            base.Plugin.DrivesGuiManager.ShowMessageBox(
                                Translations.MessageBoxNoWriteAccessMessage.ID,
                                Translations.MessageBoxNoWriteAccessTitle.ID,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return false;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Reads the device's warning, identification and error state for one axis, runs the
        /// hardware synchronization wizard, and carries out the chosen action. The result is true
        /// only on the paths that return true explicitly.
        /// </summary>
        private bool SynchronizeHardwareConfiguration(int axisIndex)
        {
            using (new AutoMethodLogger(logger, "SynchronizeHardwareConfiguration"))
            {
                // Also reads the identification status
                this.ExecuteSyncMethodExtended("DisplayInputData");

                IOBytesParameterManager ioBytes = new IOBytesParameterManager(this.ServiceProvider, axisIndex);
                // Without the warning flag, the stored warning code is set to zero so an old value
                // is not passed to the wizard.
                if (ioBytes.IsWarningFlagSet)
                {
                    this.ExecuteSyncMethodExtended("ReadDeviceWarning");
                }
                else
                {
                    Params.Drives.Device.Data.WarningCode.Value = 0;
                }

                this.ExecuteSyncMethodExtended("ReadIdentificationStatus");
                UInt32 identificationStatus = Params.Runtime.EnhancedStatus.IdentificationStatus.Value;
                // Bit value 2 of the identification status marks existing parameter
                // identification. For example, status 3 sets it and status 1 does not.
                bool parameterIdentificationExists = (identificationStatus & 2u) != 0;

                if (parameterIdentificationExists)
                {
                    this.ExecuteSyncMethodExtended("ReadParameterIdentification");
                }

                DialogResult answerUser = DialogResult.None;

                int deviceErrorCode = Params.Drives.Device.Data.ErrorCode.Value;
                int deviceWarningCode = Params.Drives.Device.Data.WarningCode.Value;
                string translationKeyDeviceError = null;
                string translationKeyDeviceWarning = null;
                // The device-side unit system for the axis is overwritten with the project's value
                // before the wizard opens.
                Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.SystemOfUnits.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value;

                // Only error code 1 and warning code 8 are mapped to translation keys. Any other
                // code reaches the wizard as a null key.
                if (deviceErrorCode == 1)
                    translationKeyDeviceError = CMAXDataManager.MapErrorCode(deviceErrorCode).TranslationKey;
                if (deviceWarningCode == 8)
                    translationKeyDeviceWarning = CMAXDataManager.MapErrorCode(deviceWarningCode).TranslationKey;
                    
                // Synchronization of hardware configuration
                answerUser = HardwareSynchronizationWizard.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm, this.ServiceProvider
                        , axisIndex, translationKeyDeviceError, translationKeyDeviceWarning);

                if (answerUser == DialogResult.OK)
                {
                    /* It is not sure that there is an connection and the read/download is successful.
                     * We check on the tornetor control flag that the device really is in tornetor control before use
                    */

           
                    this.ExecuteSyncMethodExtended("ReadTORNETORControl");

                    // In case of successful read
                    switch (Params.CMAX.Axis[axisIndex].HardwareSynchronization.Action.Value)
                    {
                        // DisableAskUser is raised for the configuration upload and lowered
                        // afterwards. Value-changed events are suspended only around the upload
                        // itself.
                        case CMAXVarsT.HardwareSynchronizationActionEnum.LoadDeviceConfiguration:
                            ((CMAXGuiManager)base.Plugin.GUIManager).DisableAskUser++;
                            // The cylinder type from the detected hardware is set in the project
                            // before the configuration page is uploaded.
                            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value = Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Type.Value;
                            GlobalVariables.SuspendValueChangedEvents();
                            ProgressDialog.ProgressMethod(base.Plugin, Translations.Upload.ID, MethodList["UploadPageConfigurationX"], false, true);
                            GlobalVariables.ResumeValueChangedEvents();
                            ((CMAXGuiManager)base.Plugin.GUIManager).DisableAskUser--;

                            if (Params.CMAX.Axis[axisIndex].HardwareSynchronization.CompleteUpload.Value)
                            {
                                ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
                                // After a complete upload, success needs both the status flag set
                                // by the upload and the wizard's GoOffline choice to be false.
                                return Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value && !Params.CMAX.Axis[axisIndex].HardwareSynchronization.GoOffline.Value;
                            }
                            else
                            {
                                ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver.ResetDataChanged(typeof(ConfigurationXPage)); // This page is already updated
                                // Without a complete upload, only the configuration page was
                                // refreshed, so only its change flag is cleared.
                                return !Params.CMAX.Axis[axisIndex].HardwareSynchronization.GoOffline.Value;
                            }
                        case CMAXVarsT.HardwareSynchronizationActionEnum.UpdateSerialNumbers:
                        case CMAXVarsT.HardwareSynchronizationActionEnum.AcceptDetectedData:
                            CommandEventArgs commandEventArgs = CommandEventArgs.Empty;
                            // ReturnValue starts true. Only a handler of the reset command can
                            // turn it false and so block the download below.
                            commandEventArgs.ReturnValue = true; // Acknowledge the command (and actions following) by default
                            // Reset identification (only in case that identification exists on device)
                            if (new ConfigurationComparer(ServiceProvider, axisIndex).IsResetIdentificationNeeded() && parameterIdentificationExists)
                            {
                                ((PlugInServiceProvider)plugin.DataManager).SendCommand("ResetIdentificationCommand", commandEventArgs);
                            }
                            // The new hardware data is applied with index 0 and then downloaded.
                            // When the download is not possible, the method falls through and
                            // returns false.
                            if ((bool)commandEventArgs.ReturnValue && plugin.CheckDownloadIsPossible(true, false))
                            {
                                SetDataFromNewHardwareConfiguration(0);
                                return DownloadConfiguration();
                            }
                            break;
                        case CMAXVarsT.HardwareSynchronizationActionEnum.DownloadOptions:
                            if (plugin.CheckDownloadIsPossible(true, false))
                            {
                                return DownloadConfiguration();
                            }
                            break;
                        case CMAXVarsT.HardwareSynchronizationActionEnum.Reconfigure:
                            // A reconfigure resets the device data in commissioning mode and
                            // always returns false, even after a successful reset, because the
                            // data must be set up again.
                            if (plugin.CheckResetAxisDataIsPossible())
                            {
                                IOBytesParameterManager ioBytesParameterManager = new IOBytesParameterManager(ServiceProvider);
                                ioBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                                ExecuteSyncMethodExtended("WriteOutputData");
                                ExecuteSyncMethodExtended("ResetData");
                                Plugin.DrivesGuiManager.ShowMessageBox(
                                    Translations.MessageBoxDataResetTextOffline.ID,
                                    Translations.MessageBoxDataResetTitle.ID,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Brings the project and the device for one axis to the same unit system. It returns true
        /// only after a confirmed download or an accepted device value.
        /// </summary>
        private bool SynchronizeSystemOfUnits(int axisIndex)
        { 
            using (new AutoMethodLogger(logger, "SynchronizeSystemOfUnits"))
            {
                CMAXVarsT.SystemOfUnitsEnum axisDeviceSystemOfUnits = Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.SystemOfUnits.Value;

                // An unknown unit system means the axis is not initialized; it can only be set
                // from the project, and that needs the TORNETOR password.
                if (axisDeviceSystemOfUnits == CMAXVarsT.SystemOfUnitsEnum.Unkown)
                {
                    // Axis is in "initialization mode", CMAX present TORNETOR-Synchronization dialog
                    if (Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value)
                    {
                        if (plugin.CheckCommissioningIsPossible())
                        {
                            IOBytesParameterManager ioBytes = new IOBytesParameterManager(ServiceProvider);
                            // Commissioning mode is written to the device before the unit system
                            // is downloaded.
                            ioBytes.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                            ExecuteSyncMethodExtended("WriteOutputData");
                            // Index 0 downloads the X-axis unit system. Any other index, not only
                            // 1, downloads the Y-axis one.
                            if(axisIndex ==  0)
                                this.ExecuteSyncMethodExtended("DownloadSystemOfUnitsX");
                            else
                                this.ExecuteSyncMethodExtended("DownloadSystemOfUnitsY");

                            // Success is checked by IsSystemOfUnitsSynchronized after the
                            // download, not assumed from the write.
                            if (IsSystemOfUnitsSynchronized(axisIndex))
                            {
                                return true;
                            }
                            else
                            {
                                Plugin.WriteToOutputWindow(OutputMessageType.Error, "Change of system of units not accepted!");
                                return false;
                            }
                        }
                        return false;
                    }
                    else
                    {
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageBoxInitializeNotPossibleMessage.ID,
                            Translations.MessageBoxInitializeNotPossibleTitle.ID,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                switch (SystemOfUnitsSynchronizationDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm, this.ServiceProvider, axisIndex))
                {
                case CMAXConstants.SystemOfUnitsAction.AcceptSystemOfUnits:
                    // Accepting the device's value copies it into the project, and the result is
                    // the read-back comparison of that assignment.
                    Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value = axisDeviceSystemOfUnits;
                    return Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value == axisDeviceSystemOfUnits;
                case CMAXConstants.SystemOfUnitsAction.ResetDeviceData:
                    // A reset of device data returns false whether or not the reset was possible,
                    // so the caller does not continue.
                    if (plugin.CheckResetAxisDataIsPossible())
                    {
                        IOBytesParameterManager ioBytesParameterManager = new IOBytesParameterManager(ServiceProvider);
                        ioBytesParameterManager.SetModeOfOperation(IOBytesParameterManager.ModeOfOperation.Commissioning);
                        ExecuteSyncMethodExtended("WriteOutputData");
                        ExecuteSyncMethodExtended("ResetData");
                        Plugin.DrivesGuiManager.ShowMessageBox(
                            Translations.MessageBoxDataResetTextOffline.ID,
                            Translations.MessageBoxDataResetTitle.ID,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return false;
                default:
                    break;
                }
            }

            return false;
        }
        #region Events

        /// <summary>
        /// Command handler for TORNETOR synchronization. Any failed or cancelled synchronization
        /// turns TORNETOR control in the device off.
        /// </summary>
        private void TORNETORSynchronize(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "TORNETORSynchronize"))
            {
                if (!Synchronize(Translations.MessageBoxTORNETORSynchronizationMessage.ID))
                    ((CMAXDataManager) ((CMAXPlugIn) plugin).DataManager).SetTORNETORControlInDevice(false);
            }
        }

        /// <summary>
        /// Brings the project and device into agreement, either at once when nothing differs or
        /// through the user's choice of upload, download or sync. The result is true on success.
        /// </summary>
        public bool Synchronize(string messageTranslationKey)
        {
            using (new AutoMethodLogger(logger, "Synchronize"))
            {
                // Re-entry guard: while a synchronization is running, a nested call returns true
                // at once without showing a dialog.
                if (((CMAXDataManager)plugin.DataManager).IsSynchronizing) return true;

                try
                {
                    ((CMAXDataManager)plugin.DataManager).SetSynchronizing(true);

                    // When no download is needed and the project is up to date, the success flags
                    // are set directly and no dialog is shown. The finally block still clears the
                    // synchronizing flag.
                    if (!plugin.IsDownloadNeeded && IsProjectUpToDate())
                    {
                        Params.Runtime.Device.PartialDownloadPossible.Value = true;
                        Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value = true;
                        return true;
                    }

                    bool synchronizationSucceeded;

                    switch (SynchronizationDialog.ShowDialog(((CMAXGuiManager)plugin.GUIManager).FrameworkForm, ServiceProvider, messageTranslationKey))
                    {
                        case CMAXConstants.DataSynchronizationAction.Upload:
                            // Each choice sends its command synchronously through the service
                            // provider. Success is read from the shared status flag after the
                            // command returns.
                            ServiceProvider.SendCommand("UploadCommand", CommandEventArgs.Empty);
                            synchronizationSucceeded = Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
                            break;
                        case CMAXConstants.DataSynchronizationAction.Download:
                            ServiceProvider.SendCommand("DownloadCommand", CommandEventArgs.Empty);
                            synchronizationSucceeded = Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
                            break;
                        case CMAXConstants.DataSynchronizationAction.Sync:
                            ServiceProvider.SendCommand("SyncCommand", CommandEventArgs.Empty);
                            synchronizationSucceeded = Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value;
                            break;
                        default:
                            // Any other dialog result, such as a cancel, returns false. The
                            // finally block still clears the synchronizing flag.
                            return false;
                    }
                    return synchronizationSucceeded;
                }
                finally
                {
                    ((CMAXDataManager)plugin.DataManager).SetSynchronizing(false);
                }
            }
        }

        /// <summary>
        /// Hides the base method with a special-download gate. If BeforeSpecialDownload returns
        /// false, nothing is downloaded and the after-step is skipped.
        /// </summary>
        public new void PartialDownload(CommunicationAdapter[] adapters, bool commissioningParameter)
        {
            if (this.BeforeSpecialDownload(commissioningParameter))
            {
                try
                {
                    base.Download(adapters);
                }
                finally
                {
                    // The after-step runs in the finally block, so it follows the download even
                    // when base.Download throws.
                    this.AfterSpecialDownload(commissioningParameter);
                }
            }
        }

        /// <summary>
        /// Uploads the data of one main page passed as the command parameter. A parameter that is
        /// not a DrivesMainPage makes the command do nothing.
        /// </summary>
        private void UploadSinglePage(string command, CommandEventArgs e)
        {
            using (new AutoMethodLogger(logger, "UploadSinglePage"))
            {
                DrivesMainPage drivesMainPage = e.Parameter as DrivesMainPage;
                if (drivesMainPage != null)
                {
                    try
                    {
                        Motion.Stop();
                        // The Uploading flag marks the runtime as uploading for the duration and
                        // is cleared in the finally block, whatever the outcome.
                        Params.Runtime.Mode.Uploading.Value = true;
                        Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter adapter = drivesMainPage.CommunicationAdapter;
                        // The output-window message joins the adapter's translated name with the
                        // tab page's name when the adapter is a tab-page adapter.
                        string message = "Upload " + ServiceProvider.TransTable[adapter.TranslationKey].TranslatedMsg;
                        if (adapter is TabPageCommunicationAdapter)
                        {
                            message += " - " + ServiceProvider.TransTable[((TabPageCommunicationAdapter)adapter).TabPageTranslationKey].TranslatedMsg;
                        }

                        plugin.WriteToOutputWindow(message);
                        // Only this page's adapter is uploaded, through the base upload.
                        base.Upload(new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter[] { adapter });
                        if (Params.Drives.Device.Status.TORNETORControl.Value)
                        {
                            ((CMAXDataManager)plugin.DataManager).PageDataChangeObserver.ResetDataChanged(drivesMainPage.GetType());

                            // The project identifier is updated only when partial download is
                            // possible and no download is pending, so it reflects the device only
                            // in a fully matched state.
                            if (Params.Runtime.Device.PartialDownloadPossible.Value && !plugin.IsDownloadNeeded)
                            {
                                UpdateProjectIdentifier();
                            }
                        }
                        // Sent even without TORNETOR control; it is skipped only when an exception is
                        // caught.
                        ServiceProvider.SendCommand("AfterSynchronizeCommand", e);
                    }
                    catch (StopMotionException ex)
                    {
                        // Stop-motion errors are shown, user cancellation is logged as info, and
                        // communication errors are logged. None of them rethrow, and each skips
                        // the after-synchronize command.
                        ShowErrorDialog(ex);
                    }
                    catch (CancelCommunicationMethodException cce)
                    {
                        logger.InfoFormat("User cancelled the {0}", cce.Message);
                    }
                    catch (CommunicationMethodExecutionException cmee)
                    {
                        logger.Error("Method UploadSinglePage is aborted because of communcation error", cmee);
                    }
                    finally
                    {
                        Params.Runtime.Mode.Uploading.Value = false;
                    }
                }
            }
        }
        #endregion
    }
}
