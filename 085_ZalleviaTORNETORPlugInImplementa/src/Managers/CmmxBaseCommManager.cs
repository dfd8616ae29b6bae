// The CMMX plug-in creates it (CreateCommManager), the data manager runs the TORNETOR control methods through it with
// their own timeout (ExecuteMethodSync), the CMMS-ST plug-in (194) derives from it and checks the firmware when going
// online (IsFirmwareCompatible), and the online pages send it their device commands (TORNETOR control, acknowledge,
// homing, jog and stop, profile modes, CI terminal, trace, device data), the firmware dialog and the firmware wizard's
// download page their firmware downloads.
// The methods come from the plug-in's channel file (Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Channel.xml beside
// the assembly, loaded by the drives base); the device is reached over TCP at the interface settings' address.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The communication of a CMMX plug-in: going online checks the firmware and the device's configuration against the
    /// project's; the methods run through the drives base.
    /// </summary>
    public class CmmxBaseCommManager : DrivesCommManager
    {
        private readonly CmmxBasePlugIn _plugin;

        public CmmxBaseCommManager(CmmxBasePlugIn plugin)
        {
            if (plugin == null) throw new ArgumentNullException("plugin");
            _plugin = plugin;
        }

        protected ICMMXBaseVarsT Params
        {
            get { return _plugin.DataManager.Params; }
        }

        protected CMMXBaseTranslationTable Translations
        {
            get { return _plugin.DataManager.Translations; }
        }

        /// <summary>
        /// Runs the method of the name and waits at most the timeout (ms); a failure throws
        /// CommunicationMethodExecutionException.
        /// </summary>
        public SyncMethodCallResult ExecuteMethodSync(string methodName, int timeout)
        {
            SyncMethodCallResult result = ExecuteSyncCustomMethod(GetCommunicationMethod(methodName), timeout);
            if (!result.Success)
            {
                OnMethodFailed(methodName, result);
                throw new CommunicationMethodExecutionException(methodName + ": " + result.ErrorDescription.Description);
            }
            return result;
        }

        /// <summary>Whether the device's firmware can be used (the base takes every firmware).</summary>
        protected virtual bool IsFirmwareCompatible()
        {
            return true;
        }

        /// <summary>
        /// Goes online, then checks the device's firmware (IsFirmwareCompatible: it may keep off the transfers that the
        /// online status has just enabled); a device whose firmware can't be used is left.
        /// </summary>
        public override bool GoOnline()
        {
            if (!base.GoOnline()) return false;
            if (IsFirmwareCompatible()) return true;
            GoOffline();
            return false;
        }

        /// <summary>
        /// Reads the device's information (hardware and firmware versions, serial numbers: the channel file's
        /// ReadDeviceInformation, where it has one); a device that does not answer it is left.
        /// </summary>
        protected override bool IsDeviceConfigurationValid()
        {
            if (!base.IsDeviceConfigurationValid()) return false;
            return MethodList["ReadDeviceInformation"] == null || ExecuteSyncMethod("ReadDeviceInformation").Success;
        }

        /// <summary>Switches the drive's operation on (the channel file's WriteOperationEnable of the axis).</summary>
        protected override void EnableOperationInDevice()
        {
            Run(CommunicationMethodsManager.GetMethodWriteOperationEnable(0), CommunicationMethodsManager.GetMethodReadEnableOperation(0));
        }

        protected override void DisableOperationInDevice()
        {
            Run(CommunicationMethodsManager.GetMethodWriteOperationDisable(0), CommunicationMethodsManager.GetMethodReadEnableOperation(0));
        }

        /// <summary>Gives TORNETOR control of the axis back before going offline.</summary>
        protected override void DisableTornetorControl()
        {
            if (IsOnline()) Run(CommunicationMethodsManager.GetMethodWriteTORNETORControlDisable(0), CommunicationMethodsManager.GetMethodReadTORNETORControl(0));
            Params.Drives.MultiDevice[0].Status.TORNETORControl.Value = false;
        }

        /// <summary>Object of the trace buffer of a channel (0, 1): its 256 samples are the subindexes 00-FF.</summary>
        public const int TraceBufferObject = 0x2F30;

        /// <summary>The number of samples of a trace channel.</summary>
        public const int TraceSamples = 256;

        private Dictionary<string, CommandEventHandler> commands;

        /// <summary>The device commands of the online pages and the methods (channel file) they run.</summary>
        private Dictionary<string, CommandEventHandler> Commands()
        {
            return new Dictionary<string, CommandEventHandler>
            {
                { "ToggleTornetorControl", (c, e) => ToggleTornetorControl() },
                { "AcknowledgeErrorCommand", (c, e) => Run(CommunicationMethodsManager.GetMethodAcknowledgeError(0), CommunicationMethodsManager.GetMethodReadStatus(0)) },
                { "Homing", (c, e) => Run(CommunicationMethodsManager.GetMethodHoming(0)) },
                { "ManualMoveContLeft", (c, e) => Run(CommunicationMethodsManager.GetMethodStartJogNegative(0)) },
                { "ManualMoveContRight", (c, e) => Run(CommunicationMethodsManager.GetMethodStartJogPositive(0)) },
                // a single step: a short jog (the device moves while the jog command is on)
                { "ManualMoveSingleLeft", (c, e) => Run(CommunicationMethodsManager.GetMethodStartJogNegative(0), CommunicationMethodsManager.GetMethodStop(0)) },
                { "ManualMoveSingleRight", (c, e) => Run(CommunicationMethodsManager.GetMethodStartJogPositive(0), CommunicationMethodsManager.GetMethodStop(0)) },
                { "StopCommand", (c, e) => Run(CommunicationMethodsManager.GetMethodStop(0)) },
                { "StopJog", (c, e) => Run(CommunicationMethodsManager.GetMethodStop(0)) },
                { "StartVelocityProfileMode", (c, e) => Run(CommunicationMethodsManager.GetMethodStartVelocityProfileMode(0)) },
                { "StartTorqueProfileMode", (c, e) => Run(CommunicationMethodsManager.GetMethodStartTorqueProfileMode(0)) },
                { "PositioningTestMode", (c, e) => PositioningTestMode(e) },
                { "SendTerminalCommand", (c, e) => SendTerminalCommand(e) },
                { "TraceEnable", (c, e) => EnableTrace(true) },
                { "TraceDisable", (c, e) => EnableTrace(false) },
                { "ReadDeviceData", (c, e) => ReadDeviceData() },
                { "DownloadFirmware", (c, e) => DownloadFirmware(e != null ? e.Parameter as string : null, "DownloadFirmwareProgress", "DownloadFirmwareFinished") },
                { "WizardDownloadFirmware", (c, e) => ThreadPool.QueueUserWorkItem(state => DownloadFirmware(WizardFirmwareFile(), "WizardDownloadFirmwareProgress", "WizardDownloadFirmwareFinished")) }
            };
        }

        protected override void AfterOpen()
        {
            base.AfterOpen();
            commands = Commands();
            foreach (KeyValuePair<string, CommandEventHandler> command in commands)
            {
                ServiceProvider.RegCommandHandler(command.Key, command.Value);
            }
            Params.Cmmx.Axis.Device.TraceStatus.ValueChanged += TraceStatusValueChanged;
        }

        protected override void BeforeClose()
        {
            Params.Cmmx.Axis.Device.TraceStatus.ValueChanged -= TraceStatusValueChanged;
            if (commands != null)
            {
                foreach (KeyValuePair<string, CommandEventHandler> command in commands)
                {
                    ServiceProvider.UnregCommandHandler(command.Key, command.Value);
                }
                commands = null;
            }
            base.BeforeClose();
        }

        /// <summary>Runs the methods one after the other while online (a failed one ends the row and is reported).</summary>
        private bool Run(params string[] methodNames)
        {
            if (!IsOnline()) return false;
            foreach (string methodName in methodNames)
            {
                if (!ExecuteSyncMethod(methodName).Success) return false;
            }
            return true;
        }

        private void ToggleTornetorControl()
        {
            if (!IsOnline()) return;
            bool enable = !Params.Drives.MultiDevice[0].Status.TORNETORControl.Value;
            try
            {
                _plugin.DataManager.SetTornetorControlInDevice(0, enable);
            }
            catch (EnableTornetorException)
            {
                if (_plugin.DrivesGuiManager != null && _plugin.GuiActivated) _plugin.DrivesGuiManager.ShowMessageBoxEnableTornetorControlFailed();
            }
        }

        /// <summary>Positions to the record of the test mode (the command's parameter: the record's index).</summary>
        private void PositioningTestMode(CommandEventArgs e)
        {
            if (e != null && e.Parameter is int)
            {
                Params.Cmmx.Axis.Device.PositionIndex.Value = (int)e.Parameter;
            }
            Run(CommunicationMethodsManager.GetMethodPositioning(0));
        }

        /// <summary>
        /// Sends a CI command (the parameter: its text) to the device, with the checksum where the plug-in sends one,
        /// and gives the answer as the command's return value (null when the device did not answer).
        /// </summary>
        private void SendTerminalCommand(CommandEventArgs e)
        {
            if (e == null) return;
            e.ReturnValue = null;
            string command = e.Parameter as string;
            if (string.IsNullOrEmpty(command) || !IsOnline()) return;
            string telegram = ChecksumSendEnabled ? command + GenerateChecksum(command) : command;
            var method = new CommunicationMethod(telegram, '\r');
            string answer = null;
            method.Data += (sender, args) => answer = args.Data;
            if (ExecuteSyncMethod(method).Success) e.ReturnValue = answer;
        }

        /// <summary>
        /// Reads the device's information (the firmware wizard's first page waits for ReadDeviceDataCompleted and goes on
        /// to the available firmware when FirmwareDownload.Success is set).
        /// </summary>
        private void ReadDeviceData()
        {
            Params.Runtime.Device.FirmwareDownload.Success.Value = MethodList["ReadDeviceInformation"] != null && Run("ReadDeviceInformation");
            ServiceProvider.SendCommand("ReadDeviceDataCompleted", CommandEventArgs.Empty);
        }

        /// <summary>The firmware the wizard chose: its raw data file, else its firmware file.</summary>
        private string WizardFirmwareFile()
        {
            var firmwareDownload = Params.Runtime.Device.FirmwareDownload;
            return firmwareDownload.RawDataFile.Value != string.Empty ? firmwareDownload.RawDataFileFullPath.Value : firmwareDownload.FirmwareFile.Value;
        }

        /// <summary>
        /// Downloads a firmware file (S-records) into the device: the device goes offline, its boot loader is put into service
        /// mode, then every record of the file is sent and acknowledged. The progress (percent) and the end (success) are
        /// sent as the two commands.
        /// </summary>
        private void DownloadFirmware(string fileName, string progressCommand, string finishedCommand)
        {
            bool success = false;
            try
            {
                string[] records = fileName != null && System.IO.File.Exists(fileName)
                    ? Array.FindAll(System.IO.File.ReadAllLines(fileName), line => line.Trim().Length > 0)
                    : new string[0];
                if (records.Length > 0)
                {
                    if (IsOnline()) GoOffline();
                    OpenInterface();
                    try
                    {
                        success = RunFirmwareMethod(new InitServiceModeCommunicationMethod(Params.Drives.Plugin.Configuration.Baudrate.Value));
                        int percent = 0;
                        for (int i = 0; success && i < records.Length; i++)
                        {
                            success = RunFirmwareMethod(new FirmwareSequenceCommunicationMethod(records[i].Trim()));
                            if ((i + 1) * 100 / records.Length > percent)
                            {
                                percent = (i + 1) * 100 / records.Length;
                                ServiceProvider.SendCommand(progressCommand, new CommandEventArgs(percent));
                            }
                        }
                    }
                    finally
                    {
                        CloseInterface();
                    }
                }
            }
            catch (OpenCommException)
            {
                success = false;
            }
            ServiceProvider.SendCommand(finishedCommand, new CommandEventArgs(success));
        }

        private bool RunFirmwareMethod(ICommunicationMethod method)
        {
            return CommunicationInterfaceManager.Singleton.ExecuteMethodSync(DeviceDescriptor, method, null, MethodTimeout) == null;
        }

        /// <summary>
        /// Starts (or ends) recording a trace: the device is told, the trace state is read cyclically while the trace
        /// is active; once both channels are recorded the trace is uploaded and delivered to the trace page.
        /// </summary>
        private void EnableTrace(bool enable)
        {
            if (!IsOnline()) return;
            string stateMethod = CommunicationMethodsManager.GetMethodUploadTraceState(0);
            if (enable)
            {
                if (!Run(CommunicationMethodsManager.GetMethodEnableTrace(0))) return;
                Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value = true;
                AddCyclicAsyncCall(stateMethod, 200);
            }
            else
            {
                RemoveCyclicAsyncCall(stateMethod);
                Run(CommunicationMethodsManager.GetMethodDisableTrace(0));
                Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value = false;
            }
        }

        private void TraceStatusValueChanged(object sender, EventArgs e)
        {
            if ((Params.Cmmx.Axis.Device.TraceStatus.Value & 3) != 3 || !Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value) return;
            RemoveCyclicAsyncCall(CommunicationMethodsManager.GetMethodUploadTraceState(0));
            ThreadPool.QueueUserWorkItem(state => UploadTrace());
        }

        /// <summary>Reads both channels of the trace buffer (object 2F30 + channel, one sample a subindex) and delivers them.</summary>
        public int[,] UploadTrace()
        {
            var data = new int[2, TraceSamples];
            for (int channel = 0; channel < 2; channel++)
            {
                for (int sample = 0; sample < TraceSamples; sample++)
                {
                    string telegram = string.Format(System.Globalization.CultureInfo.InvariantCulture, "?{0:X4}{1:X2}", TraceBufferObject + channel, sample);
                    var method = new CommunicationMethod(ChecksumSendEnabled ? telegram + GenerateChecksum(telegram) : telegram, '\r');
                    string answer = null;
                    method.Data += (sender, args) => answer = args.Data;
                    if (!ExecuteSyncMethod(method).Success || answer == null) return null;
                    data[channel, sample] = ParseObjectAnswer(answer);
                }
            }
            Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value = false;
            Run(CommunicationMethodsManager.GetMethodDisableTrace(0));
            Form form = _plugin.DrivesGuiManager != null && _plugin.DrivesGuiManager.MainControl != null ? _plugin.DrivesGuiManager.MainControl.FindForm() : null;
            if (form != null && form.IsHandleCreated)
            {
                ServiceProvider.SendCommand("TraceReceived", new TraceDeliverCommandEventArgs(data, form));
            }
            return data;
        }

        /// <summary>The value of an answer "=IIIISS:VVVVVVVV[CC]" (32 bits, two's complement; a checksum after the value is left out).</summary>
        private static int ParseObjectAnswer(string answer)
        {
            int colon = answer.IndexOf(':');
            string value = colon >= 0 ? answer.Substring(colon + 1) : answer;
            if (value.Length > 8) value = value.Substring(0, 8);
            return unchecked((int)uint.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier));
        }
    }
}
