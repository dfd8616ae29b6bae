using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// The device commands of the online pages and the firmware wizard: the diagnosis memories, the device data and the
    /// firmware download, as CANopen object telegrams and drive commands on the parameter text channel. The objects of
    /// the diagnosis memories are this build's own (see the stand-in's object list): 2E00-2E03 the errors of the
    /// transient memory (fault number, additional information, time stamp, diagnosis; subindex: entry), 2E08-2E0B its
    /// warnings, 2E10 the number of entries of the permanent memory and 2E11-2E15 its entries (fault number, additional
    /// information, time stamp, entry type, format version); the trace: 2E20 its start (1) and end (0), 2E21 its state
    /// (1: recorded) and 2E30-2E33 the 256 samples of its four channels (subindex: sample).
    /// </summary>
    public partial class CmmpAsCommManager
    {
        private const int TransientErrors = 0x2E00;
        private const int TransientWarnings = 0x2E08;
        private const int PermanentCount = 0x2E10;
        private const int PermanentEntries = 0x2E11;
        private const int DiagnosisEntries = 32;
        private const int TraceControl = 0x2E20;
        private const int TraceState = 0x2E21;
        private const int TraceBuffers = 0x2E30;
        private const int TraceChannels = 4;
        private const int TraceSamples = 256;

        private Dictionary<string, CommandEventHandler> deviceCommands;

        private ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; }
        }

        protected override void AfterOpen()
        {
            base.AfterOpen();
            deviceCommands = new Dictionary<string, CommandEventHandler>
            {
                { Commands.UploadDiagnosisErrors, (c, e) => UploadTransientDiagnosis(TransientErrors) },
                { Commands.UploadDiagnosisWarnings, (c, e) => UploadTransientDiagnosis(TransientWarnings) },
                { Commands.UploadDiagnosisAmountLogEntries, (c, e) => UploadPermanentDiagnosisCount() },
                { Commands.UploadDiagnosisLogEntries, (c, e) => UploadPermanentDiagnosis() },
                { Commands.ReadDeviceData, (c, e) => ReadDeviceData() },
                { Commands.WizardDownloadFirmware, (c, e) => DownloadFirmware() },
                { "TraceCommand", (c, e) => RecordTrace() }
            };
            foreach (KeyValuePair<string, CommandEventHandler> command in deviceCommands)
            {
                ServiceProvider.RegCommandHandler(command.Key, command.Value);
            }
        }

        protected override void BeforeClose()
        {
            if (deviceCommands != null)
            {
                foreach (KeyValuePair<string, CommandEventHandler> command in deviceCommands)
                {
                    ServiceProvider.UnregCommandHandler(command.Key, command.Value);
                }
                deviceCommands = null;
            }
            base.BeforeClose();
        }

        /// <summary>Sends a telegram (with its checksum) and returns the drive's answer (null when it does not answer).</summary>
        private string Send(string telegram)
        {
            string sent = ChecksumSendEnabled ? telegram + GenerateChecksum(telegram) : telegram;
            var method = new RawDataCommunicationMethod(sent, DeviceValidationSendTimeout, DeviceValidationReceiveTimeout);
            SyncMethodCallResult result = ExecuteSyncCustomMethod(method);
            return result.Success ? result.Answer : null;
        }

        /// <summary>The value of a CANopen object as the drive gives it ("=IIIISS:VALUE", without checksum); null if it has none.</summary>
        private string ReadObject(int index, int subIndex)
        {
            string answer = Send(string.Format(CultureInfo.InvariantCulture, "?{0:X4}{1:X2}", index, subIndex));
            if (answer == null || !answer.StartsWith("=", StringComparison.Ordinal) || answer.Length < 8)
            {
                return null;
            }
            // a checksum the drive appends: two hex digits, the byte sum of what precedes them (after a colon or directly)
            if (answer.Length > 10 && IsHex(answer.Substring(answer.Length - 2)) &&
                ByteSum(answer.Substring(0, answer.Length - 2)) == Convert.ToInt32(answer.Substring(answer.Length - 2), 16))
            {
                answer = answer.Substring(0, answer.Length - 2);
                if (answer.EndsWith(":", StringComparison.Ordinal)) answer = answer.Substring(0, answer.Length - 1);
            }
            string value = answer.Substring(8);
            return value;
        }

        private int ReadNumber(int index, int subIndex)
        {
            string value = ReadObject(index, subIndex);
            return value != null && IsHex(value) ? unchecked((int)uint.Parse(value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)) : 0;
        }

        private static int ByteSum(string text)
        {
            int sum = 0;
            foreach (char c in text) sum = (sum + (byte)c) & 0xFF;
            return sum;
        }

        private static bool IsHex(string text)
        {
            uint number;
            return text.Length > 0 && text.Length <= 8 && uint.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>Reads the errors or warnings of the transient diagnosis memory into its data container (32 entries).</summary>
        private void UploadTransientDiagnosis(int firstObject)
        {
            CMMPASVarsT.ITypeDiagnosisDataT data = Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisData;
            for (int i = data.GetCount(); i < DiagnosisEntries; i++)
            {
                data.GetVar().AddNew();
            }
            for (int i = 0; i < DiagnosisEntries; i++)
            {
                CMMPASVarsT.TypeDiagnosisDataT.IItemT entry = data[i];
                entry.Diagnosis.Value = IsOnline() ? ReadNumber(firstObject + 3, i) : 0;
                if (entry.Diagnosis.Value == 0)
                {
                    entry.FaultNumber.Value = 0;
                    entry.Timestamp.Value = 0;
                    entry.AdditionalInformation.Value = string.Empty;
                    continue;
                }
                entry.FaultNumber.Value = ReadNumber(firstObject, i);
                entry.AdditionalInformation.Value = ReadObject(firstObject + 1, i) ?? string.Empty;
                entry.Timestamp.Value = ReadNumber(firstObject + 2, i);
            }
        }

        /// <summary>Reads the number of entries of the permanent diagnosis memory.</summary>
        private void UploadPermanentDiagnosisCount()
        {
            if (IsOnline())
            {
                Params.Runtime.Device.Data.PersDiagnosisMemory.MaxEntries.Value = ReadNumber(PermanentCount, 0);
            }
        }

        /// <summary>
        /// Reads the entries of the permanent diagnosis memory the page asks for (EntriesToBeRead, at most the memory's
        /// entries); EntriesAlreadyRead is the index of the last one read.
        /// </summary>
        private void UploadPermanentDiagnosis()
        {
            var memory = Params.Runtime.Device.Data.PersDiagnosisMemory;
            if (!IsOnline()) return;
            memory.ReadOutInProgress.Value = true;
            int count = Math.Min(memory.EntriesToBeRead.Value, ReadNumber(PermanentCount, 0));
            CMMPASVarsT.ITypePermanentDiagnosisDataT data = memory.DiagnosisData;
            for (int i = data.GetCount(); i < count; i++)
            {
                data.GetVar().AddNew();
            }
            memory.EntriesAlreadyRead.Value = -1;
            for (int i = 0; i < count && memory.ReadOutInProgress.Value; i++)
            {
                CMMPASVarsT.TypePermanentDiagnosisDataT.IItemT entry = data[i];
                entry.FaultNumber.Value = ReadNumber(PermanentEntries, i);
                entry.AdditionalInformation.Value = ReadObject(PermanentEntries + 1, i) ?? string.Empty;
                entry.Timestamp.Value = ReadNumber(PermanentEntries + 2, i);
                entry.EntryType.Value = (CMMPASVarsT.PermanentEntryTypeEnum)ReadNumber(PermanentEntries + 3, i);
                entry.FormatVersion.Value = ReadNumber(PermanentEntries + 4, i);
                entry.Index.Value = i;
                memory.EntriesAlreadyRead.Value = i;
            }
            // the page waits until the last entry asked for is read
            memory.EntriesToBeRead.Value = count;
            memory.ReadOutInProgress.Value = false;
        }

        /// <summary>
        /// Records a trace: the drive is told to start, its state is read until the trace is recorded (at most 10 s), the
        /// four channels are uploaded and delivered to the trace page (TraceReceived).
        /// </summary>
        public int[,] RecordTrace()
        {
            if (!IsOnline() || Send(string.Format(CultureInfo.InvariantCulture, "={0:X4}00:00000001", TraceControl)) == null) return null;
            Params.CmmpAs.TraceConfiguration.TraceActive.Value = true;
            DateTime until = DateTime.Now.AddSeconds(10);
            while (ReadNumber(TraceState, 0) != 1 && DateTime.Now < until)
            {
                System.Threading.Thread.Sleep(100);
            }
            var data = new int[TraceChannels, TraceSamples];
            for (int channel = 0; channel < TraceChannels; channel++)
            {
                for (int sample = 0; sample < TraceSamples; sample++)
                {
                    data[channel, sample] = ReadNumber(TraceBuffers + channel, sample);
                }
            }
            Send(string.Format(CultureInfo.InvariantCulture, "={0:X4}00:00000000", TraceControl));
            Params.CmmpAs.TraceConfiguration.TraceActive.Value = false;
            var plugin = (CmmpAsPlugIn)Plugin;
            System.Windows.Forms.Form form = plugin.DrivesGuiManager != null && plugin.DrivesGuiManager.MainControl != null
                ? plugin.DrivesGuiManager.MainControl.FindForm() : null;
            if (form != null && form.IsHandleCreated)
            {
                ServiceProvider.SendCommand(Commands.TraceReceived, new Panels.TraceDeliverCommandEventArgs(data, form));
            }
            return data;
        }

        /// <summary>
        /// Reads the drive's name and versions for the firmware wizard (connecting to it where the wizard went offline) and
        /// tells the wizard when done.
        /// </summary>
        private void ReadDeviceData()
        {
            var download = Params.Runtime.Device.FirmwareDownload;
            bool success = IsOnline() || GoOnline();
            success = success && ExecuteSyncMethod("ReadDeviceInformation").Success;
            download.Success.Value = success;
            download.DeviceWithoutFirmware.Value = false;
            download.ServiceMode.Value = false;
            ServiceProvider.SendCommand(Commands.ReadDeviceDataCompleted, new CommandEventArgs(success));
        }

        /// <summary>
        /// Loads the firmware file the wizard chose into the drive's boot loader: its S0 record (FWDS), the data records a
        /// few at a time (FWDT, each record with its length in four hex digits) and the end (FWDE), on which the drive
        /// flashes the firmware and restarts. The wizard gets the progress (percent) and the result.
        /// </summary>
        private void DownloadFirmware()
        {
            var download = Params.Runtime.Device.FirmwareDownload;
            string file = download.RawDataFile.Value != string.Empty ? download.RawDataFileFullPath.Value : download.FirmwareFile.Value;
            bool success = false;
            try
            {
                string[] records = File.ReadAllLines(file);
                success = (IsOnline() || GoOnline()) && records.Length > 0 && Send("FWDS:" + records[0].Trim()) == "OK!";
                const int recordsPerPacket = 8;
                for (int i = 1; success && i < records.Length; i += recordsPerPacket)
                {
                    var packet = new System.Text.StringBuilder("FWDT:");
                    for (int j = i; j < Math.Min(i + recordsPerPacket, records.Length); j++)
                    {
                        string record = records[j].Trim();
                        if (record.Length == 0) continue;
                        packet.AppendFormat(CultureInfo.InvariantCulture, "{0:X4}{1}", record.Length, record);
                    }
                    success = Send(packet.ToString()) == "OK!";
                    ServiceProvider.SendCommand(Commands.WizardDownloadFirmwareProgress, new CommandEventArgs(100 * i / records.Length));
                }
                success = success && Send("FWDE") == "OK!";
            }
            catch (IOException)
            {
                success = false;
            }
            download.Success.Value = success;
            ServiceProvider.SendCommand(Commands.WizardDownloadFirmwareProgress, new CommandEventArgs(100));
            ServiceProvider.SendCommand(Commands.WizardDownloadFirmwareFinished, new CommandEventArgs(success));
        }
    }
}
