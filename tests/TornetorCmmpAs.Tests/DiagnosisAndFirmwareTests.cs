using System;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;

namespace TornetorCmmpAs.Tests
{
    /// <summary>The diagnosis memories and the firmware download against the drive stand-in; the firmware file's header.</summary>
    public class DiagnosisAndFirmwareTests
    {
        [Fact]
        public void DiagnosisMemoriesAreReadFromTheDrive()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.True(open.GoOnline(drive));
                // the transient memory's errors (the diagnosis page's upload)
                open.Data.SendCommand(Commands.UploadDiagnosisErrors, null);
                var transient = open.Params.Runtime.Device.Data.TransDiagnosisMemory.DiagnosisData;
                Assert.Equal(0x205, transient[0].FaultNumber.Value);
                Assert.Equal("X2A", transient[0].AdditionalInformation.Value);
                Assert.Equal(0x701, transient[1].FaultNumber.Value);
                Assert.Equal(0, transient[2].Diagnosis.Value);
                // the permanent memory: its number of entries, then the entries asked for
                var permanent = open.Params.Runtime.Device.Data.PersDiagnosisMemory;
                open.Data.SendCommand(Commands.UploadDiagnosisAmountLogEntries, null);
                Assert.Equal(3, permanent.MaxEntries.Value);
                permanent.EntriesToBeRead.Value = 3;
                open.Data.SendCommand(Commands.UploadDiagnosisLogEntries, null);
                Assert.Equal(2, permanent.EntriesAlreadyRead.Value);
                Assert.Equal(0x3102, permanent.DiagnosisData[2].FaultNumber.Value);
            }
        }

        // An S0 record of a CMMP-AS firmware file: count, address, the firmware identifier, header version, device identifier
        // (family 16 in bits 8..15), firmware version 4.1, application number 1501, release 1.3, hardware and plug-in ranges.
        private static string S0Record()
        {
            string data = "35" + "0000" + "466573746F204669726D77617265" + "00010000" + "00001000" +
                          "00040001" + "000005DD" + "00010003" + "00000001" + "00000009" + "00010000" + "00020000";
            int sum = 0;
            for (int i = 0; i < data.Length; i += 2) sum += Convert.ToInt32(data.Substring(i, 2), 16);
            return "S0" + data + (~sum & 0xFF).ToString("X2");
        }

        // A data record (S1: count, 16-bit address, data, checksum).
        private static string S1Record(int address)
        {
            string data = "07" + address.ToString("X4") + "01020304";
            int sum = 0;
            for (int i = 0; i < data.Length; i += 2) sum += Convert.ToInt32(data.Substring(i, 2), 16);
            return "S1" + data + (~sum & 0xFF).ToString("X2");
        }

        [Fact]
        public void FirmwareFileHeaderIsRead()
        {
            var header = (CmmpAsFirmwareHeader100)new CmmpAsFirmwareHeaderTemplate().OpenDocument(
                new MemoryStream(Encoding.ASCII.GetBytes(S0Record() + "\r\n")));
            Assert.Equal("4.1.1501.1.3", header.FirmwareVersion);
            Assert.Equal("CMMP-AS", header.ToStringArray()[0]);
        }

        [Fact]
        public void FirmwareIsDownloadedIntoTheDrive()
        {
            string file = Path.Combine(OpenPlugIn.NewDirectory(), "cmmp-as.s");
            var lines = new StringBuilder(S0Record() + "\r\n");
            for (int i = 0; i < 20; i++) lines.Append(S1Record(0x1000 + 4 * i) + "\r\n");
            File.WriteAllText(file, lines.ToString());
            using (var drive = new Drive())
            using (var open = new OpenPlugIn())
            {
                open.Configure();
                open.GoOnline(drive);
                bool? finished = null;
                CommandEventHandler done = (c, e) => finished = (bool)e.Parameter;
                open.Data.RegCommandHandler(Commands.WizardDownloadFirmwareFinished, done);
                // the wizard's first step: the drive's data
                open.Data.SendCommand(Commands.ReadDeviceData, null);
                Assert.True(open.Params.Runtime.Device.FirmwareDownload.Success.Value);
                Assert.Equal("4.0.1501.1.2", open.Params.Runtime.Device.Data.FirmwareVersionText.Value);
                // the download of the chosen file
                open.Params.Runtime.Device.FirmwareDownload.RawDataFile.Value = "";
                open.Params.Runtime.Device.FirmwareDownload.FirmwareFile.Value = file;
                open.Data.SendCommand(Commands.WizardDownloadFirmware, null);
                Assert.True(finished == true);
                Assert.Equal(20, drive.Device.FlashedRecords);
                Assert.Equal("4.1.1501.1.3", drive.Device.FirmwareVersion);
                // going online again, the plug-in reads the new version
                open.Comm().GoOffline();
                Assert.True(open.GoOnline(drive));
                open.Data.SendCommand(Commands.ReadDeviceData, null);
                Assert.Equal("4.1.1501.1.3", open.Params.Runtime.Device.Data.FirmwareVersionText.Value);
                open.Data.UnregCommandHandler(Commands.WizardDownloadFirmwareFinished, done);
            }
        }
    
        [Fact]
        public void TraceIsRecordedAndShown()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.NotNull(open.Select("TraceConfigurationPanel"));
                Assert.NotNull(open.Select("TracePanel"));
                Assert.True(open.GoOnline(drive));
                int[,] trace = open.Comm().RecordTrace();
                Assert.NotNull(trace);
                Assert.Equal(256, trace.GetLength(1));
                Assert.Equal(20, trace[1, 10]);
                Assert.False(open.Params.CmmpAs.TraceConfiguration.TraceActive.Value);
            }
        }
    }
}
