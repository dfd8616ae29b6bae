using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The CMAX's file transfer through the CPX terminal stand-in's console: the trace (its configuration downloaded, the
    /// measurement's data uploaded when the device reports it finished) and the firmware (the boot loader, the firmware's
    /// download, the jump back and the header's values written). Both start with the line's character test and the
    /// replacement table's download, as the plug-in does on its first transfer.
    /// </summary>
    public class FileTransferTests : IDisposable
    {
        private const int CmaxModule = 6;
        private readonly CpxTerminal terminal = CpxTerminal.CreateWithAxisController();
        private readonly TcpConsoleServer console;
        private readonly OpenedCmax cmax;
        private readonly List<string> messages = new List<string>();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cmax-transfer-" + Guid.NewGuid().ToString("N"));

        public FileTransferTests()
        {
            console = new TcpConsoleServer(terminal, "127.0.0.1", 0);
            terminal.LoadCmaxParameters(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zallevia.TORNETOR.PlugInImplementation.CMAX.PnuObjects.xml"));
            MessageBox.Showing += Answer;
            cmax = new OpenedCmax();
            Directory.CreateDirectory(folder);
            cmax.PlugIn.DevicePath = folder;
            // the replacement table a transfer made before is not taken: the line's characters are tested again
            string tables = ((CMAXDataManager)cmax.PlugIn.DataManager).CPXFilesPath;
            if (Directory.Exists(tables)) foreach (string table in Directory.GetFiles(tables, "*.sub")) File.Delete(table);
            CheckReplacementTableWorker.ForceDownload = true;

            var comm = (DrivesCommManager)cmax.PlugIn.CommManager;
            VariableCollection variables = cmax.PlugIn.DataManager.GlobalVariables;
            variables[comm.ComSettingsVariableName + ".IP"].Value = (Variant)0x7F000001u;
            variables[comm.ComSettingsVariableName + ".Port"].Value = (Variant)console.LocalEndPoint.Port;
            cmax.PlugIn.PluginName = "Lift1";
            Cmax.PnuTexts[(121 << 8) | 1] = "Lift1";
            var p = cmax.Params;
            p.Drives.Plugin.Configuration.ActiveComport.Value = "COM1";
            p.CMAX.Configuration.ModulPosition.Value = CmaxModule;
            p.CMAX.Axis[0].IsUsed.Value = true;
            var configuration = p.CMAX.Axis[0].Configuration;
            configuration.GetVar().SuspendValueChangedEvents();
            configuration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DSMI;
            configuration.Cylinder.Length.Value = 270;
            configuration.Cylinder.Diameter.Value = 32;
            configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Potentiometer;
            configuration.Sensor.Length.Value = 290;
            configuration.Sensor.SerialNumber.Value = 0x1111u;
            configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSPM5;
            configuration.Valve.SerialNumber.Value = 0x2222u;
            configuration.GetVar().ResumeValueChangedEvents(false);
            Assert.True(cmax.PlugIn.CommManager.GoOnline(), string.Join(" | ", messages));
        }

        private void Answer(object sender, MessageShowingEventArgs e)
        {
            messages.Add(e.Text);
            e.Result = DialogResult.OK;
        }

        public void Dispose()
        {
            MessageBox.Showing -= Answer;
            cmax.Dispose();
            console.Dispose();
            Directory.Delete(folder, true);
        }

        private StandInModule Cmax
        {
            get { return terminal.Modules[CmaxModule]; }
        }

        /// <summary>
        /// Runs the action while the window's modal forms other than the progress dialogs are answered OK (the message
        /// boxes; their texts are kept); the messages posted meanwhile are run until the condition holds (at most 60 s).
        /// </summary>
        private void RunAnswering(Action action, Func<bool> until = null)
        {
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (known.Contains(form) || !form.Visible) continue;
                    known.Add(form);
                    if (form.GetType().Name == "ProgressDialog")
                    {
                        // its work starts when it is activated; Xvfb has no window manager that activates a window
                        typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(form, new object[] { EventArgs.Empty });
                        continue;
                    }
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    messages.Add(form.GetType().Name + ": " + form.Text + (text != null ? ": " + text.GetValue(form) : string.Empty));
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (until != null && !until() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        [Fact]
        public void TheTraceIsConfiguredStartedAndItsDataUploadedWhenFinished()
        {
            var trace = cmax.Params.CMAX.Axis[0].TraceConfiguration;
            trace.View.Upload.Value = CMAXVarsT.TraceUploadTypeEnum.Automatic;
            var checkedIds = new List<int>();
            foreach (CMAXVarsT.ITraceVariableT variable in trace.TraceVariableList)
            {
                // the nominal and the actual position (sint16 both), not the others the page's defaults check
                variable.IsChecked.Value = variable.Id.Value == 2 || variable.Id.Value == 3;
                if (variable.IsChecked.Value) checkedIds.Add(variable.Id.Value);
            }
            Assert.Equal(2, checkedIds.Count);

            object shown = null;
            CommandEventHandler show = (command, e) => shown = e.Parameter;
            cmax.ServiceProvider.RegCommandHandler("ShowTraceDataCommand", show);
            try
            {
                RunAnswering(() => cmax.ServiceProvider.SendCommand("TraceCommand", new CommandEventArgs(null)), () => shown != null);
            }
            finally
            {
                cmax.ServiceProvider.UnregCommandHandler("ShowTraceDataCommand", show);
            }
            Assert.True(shown != null, string.Join(" | ", messages));

            // the module took the configuration the plug-in wrote (version 3: the variables' ids from byte 11)
            byte[] configuration = Cmax.FileTransfer.Files[CmaxFileTransfer.TraceConfigurationFile];
            Assert.Equal(3, configuration[0]);
            Assert.Equal(2, configuration[10]);
            Assert.NotNull(Cmax.FileTransfer.ReplacementTable);
            Assert.Equal(5, Cmax.TraceStatus);

            // the uploaded data as the trace page gets them: the module's samples of both variables
            var data = (TraceData)shown.GetType().GetProperty("TraceData").GetValue(shown, null);
            Assert.Equal(2, data.TraceRecords.Count);
            for (int n = 0; n < 2; n++)
            {
                Assert.Equal(checkedIds[n], data.TraceRecords[n].Id);
                double[] values = data.TraceRecords[n].GetRecordValues();
                Assert.Equal(CmaxTrace.Blocks, values.Length);
                Assert.Equal(7.0 * (n + 1), values[7], 6);
            }
        }

        [Fact]
        public void TheFirmwareIsFlashedThroughTheBootLoader()
        {
            // firmware data the module's codec shrinks (a text repeated, as a firmware's code repeats itself)
            byte[] firmware = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("CMAX firmware 2.1 build 5; ", 60)));
            string path = Path.Combine(folder, "cmax.fw");
            File.WriteAllBytes(path, FirmwareTests.FirmwareFile(new byte[0], firmware));
            string application = Cmax.ApplicationName;
            int resets = terminal.ResetCount;

            var flash = new FlashFirmware(cmax.ServiceProvider, cmax.Window, (CMAXCommManager)cmax.PlugIn.CommManager);
            RunAnswering(() => flash.Flash(path));

            Assert.True(Cmax.FileTransfer.Files.ContainsKey(CmaxFileTransfer.FirmwareFile), string.Join(" | ", messages));
            Assert.Equal(firmware, Cmax.FileTransfer.Files[CmaxFileTransfer.FirmwareFile]);
            Assert.Equal(application, Cmax.ApplicationName);
            Assert.Equal(resets + 2, terminal.ResetCount);   // into the boot loader and out of it
            // the header's plug-in versions (minimum, recommended) and device name written after the jump back
            Assert.Equal(0x0100u, Cmax.PnuValues[CpxTerminal.PnuKey(1, 104, 1)]);
            Assert.Equal(0x0100u, Cmax.PnuValues[CpxTerminal.PnuKey(1, 104, 2)]);
            Assert.Equal("CMAX", Cmax.PnuTexts[CpxTerminal.PnuKey(1, 120, 1)].TrimEnd('\0', ' '));
            Assert.Contains(messages, m => m.Contains(Translations(cmax).MessageBoxFirmwareDownloadSuccess.TranslatedMsg));
        }

        [Fact]
        public void ADownloadFailsWhileTheModuleRunsATransferAndALaterOneSucceeds()
        {
            byte[] data = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("trace configuration; ", 4)));
            // a download the module still runs (announced, no block sent)
            Assert.Equal("R", Cmax.FileTransfer.Answer("0FD09000100001000000000"));
            var download = new FileDownload(cmax.ServiceProvider, cmax.Window, (CMAXCommManager)cmax.PlugIn.CommManager);
            bool done = true;
            RunAnswering(() => done = download.Download(FileNumber.TraceConfiguration, new MemoryStream(data)));
            Assert.False(done, string.Join(" | ", messages));
            Assert.False(Cmax.FileTransfer.Files.ContainsKey(CmaxFileTransfer.TraceConfigurationFile));

            Cmax.FileTransfer.Cancel();
            RunAnswering(() => done = download.Download(FileNumber.TraceConfiguration, new MemoryStream(data)));
            Assert.True(done, string.Join(" | ", messages));
            Assert.Equal(data, Cmax.FileTransfer.Files[CmaxFileTransfer.TraceConfigurationFile]);
        }

        private static CMAXTranslationTable Translations(OpenedCmax cmax)
        {
            return (CMAXTranslationTable)cmax.ServiceProvider.TransTable;
        }
    }
}
