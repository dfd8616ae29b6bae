using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Size = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.Size;
using Zallevia.TORNETOR.PlugInImplementation.Emca;
using Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.Emca.Managers;

namespace TornetorA.Tests
{
    /// <summary>The EMCA plug-in (part 114) offline: its pages, its parameter files and its motor reset.</summary>
    public class EmcaPlugInTests : IDisposable
    {
        private readonly EmcaPlugIn plugin = new EmcaPlugIn();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "TornetorATests", Guid.NewGuid().ToString("N"));

        public EmcaPlugInTests()
        {
            Directory.CreateDirectory(dir);
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Dispose();
        }

        private EmcaGuiManager Gui
        {
            get { return (EmcaGuiManager)plugin.GUIManager; }
        }

        private static IEnumerable<DrivesTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (DrivesTreeNode node in nodes.OfType<DrivesTreeNode>())
            {
                yield return node;
                foreach (DrivesTreeNode child in Nodes(node.Nodes)) yield return child;
            }
        }

        [Fact]
        public void EveryParameterPageOfTheDeviceTreeShows()
        {
            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                List<DrivesTreeNode> nodes = Nodes(Gui.DeviceTreeNode.Nodes).ToList();
                Assert.True(nodes.Count > 5, nodes.Count.ToString());
                foreach (DrivesTreeNode node in nodes.Where(n => n.DrivesMainPageType != null && n.Visible))
                {
                    Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                    Assert.NotNull(Gui.GetPage(node));
                }
            }
        }

        [Fact]
        public void AParameterFileIsWrittenForTheEmcaFirmwareAndReadBack()
        {
            // the EMCA's parameter file names its size and bus protocol after the motor description (the integrated drive)
            plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value = "EMCA-EC-67-M-1TE-PN";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 703;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 250;
            plugin.CommManager.MethodList.Merge("DeviceData", new[] { "DownloadComponentDescriptions", "DownloadMotorAndAxisConfiguration", "DownloadMotorOperationMode", "DownloadMotorParameter", "DownloadJogMode" });
            List<ExportEntry> entries = ((GenericMultiParameterFedpCommunicationMethod)plugin.CommManager.MethodList["DeviceData"]).Export();
            string file = Path.Combine(dir, "emca.zpf");

            ZalleviaParameterFileManager manager = plugin.DataManager.ParameterFileManager;
            Assert.IsType<EmcaParameterFileManager>(manager);
            manager.Export(entries, file, "EMCA");
            ImportResult result = manager.Import(file);

            // the file carries the firmware version the EMCA writes for
            Assert.Equal(EmcaParameterFileManager.CurrentParameterFileFirmwareVersion.Major, result.Document.FirmwareMajorVersion);
            Assert.Equal(EmcaParameterFileManager.CurrentParameterFileFirmwareVersion.Minor, result.Document.FirmwareMinorVersion);
            Assert.Equal(DeviceType.Emca, result.Document.Type);
            Assert.Equal(Size.Medium, result.Document.Size);
            Assert.Equal(Protocol.ProfiNet, result.Document.Protocol);
            Assert.Equal("controller EMCA-EC-1 integrated", result.Controller);
            Assert.Equal("EMCA-EC-67-M-1TE-PN", result.Motor);
            Assert.Equal("EMCA", result.Comment);
        }

        [Fact]
        public void TheDeviceDataExportedAsParameterFileAreImportedBackIntoTheProject()
        {
            plugin.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value = "EMCA-EC-67-M-1TE-PN";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 703;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            // the project's controller and configuration (its limits give the decimal places)
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 46812;
            plugin.Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value = plugin.DataManager.RepositoryFactory.GetMountingKitRepository().GetDefaultMountingKit().Id;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 250;
            string file = Path.Combine(dir, "export.fpf");
            var messages = new List<string>();
            EventHandler<Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs> answer = (sender, e) => messages.Add(e.Text);
            Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Showing += answer;
            try
            {
                // the export dialog's command: the EMCA's own file (V2, for its firmware 1.3), which its manager reads
                var information = new DeviceDataExportInformation { ExportFormat = ExportFormat.ZalleviaParameterFile, FilePath = file, Comment = "export" };
                plugin.DataManager.SendCommand("ExportDeviceData", new Zallevia.EditorSDK.CommandEventArgs(information));
                Assert.Empty(messages);
                Assert.Equal(3, plugin.DataManager.ParameterFileManager.Import(file).Document.FirmwareMinorVersion);

                // the import dialog's command takes the file's data into the project
                plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 1;
                var import = new Zallevia.EditorSDK.CommandEventArgs(file);
                plugin.DataManager.SendCommand("ImportDeviceData", import);
                Assert.Null(import.ReturnValue);
                Assert.Equal(250, plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value);
            }
            finally
            {
                Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Showing -= answer;
            }
        }

        [Fact]
        public void ThePrintoutShowsTheFieldbusAddressesAndTheFhppPlusLayout()
        {
            plugin.Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.IpAddress.Value = 0xC0A80001;
            plugin.PrintManager.Print(new StringWriter());
            Assert.Equal("192.168.0.1", plugin.Params.CmmoBase.Runtime.Print.ProfiNet.IpAddress.Value);
            // the FHPP+ request's slots left empty are printed without an address
            Assert.Equal(-1, plugin.Params.CmmoBase.Runtime.Print.FHPPPlus.Request[0].Address.Value);
        }

        [Fact]
        public void ResettingTheMotorAndItsDataWithoutAControllerChoosesVelocityOperationAndTheDefaults()
        {
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = -1;
            plugin.Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = CMMOBaseVarsT.MotorOperationModesEnum.ClosedLoop;
            plugin.DataManager.SendCommand("ResetMotor", CommandEventArgs.Empty);
            Assert.Equal(CMMOBaseVarsT.MotorOperationModesEnum.Velocity, plugin.Params.CmmoBase.Data.Motor.Operation.OperationMode.Value);

            // the motor data of no known drive: 8 A at most, the undervoltage message at 19 V
            ((Zallevia.EditorSDK.Data.DoubleVar)plugin.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent).Value = 2;
            plugin.DataManager.SendCommand("ResetMotorData", CommandEventArgs.Empty);
            Assert.Equal(8.0, ((Zallevia.EditorSDK.Data.DoubleVar)plugin.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent).Value);
            Assert.Equal(19.0, ((Zallevia.EditorSDK.Data.DoubleVar)plugin.Params.CmmoBase.Data.Motor.Operation.Messages.UndervoltageControl).Value);
        }

        [Fact]
        public void ResettingTheClosedLoopSettingsOfAMotorWithoutAControllerKeepsThem()
        {
            // the integrated motor 703 of a project whose controller is not in the database
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = -1;
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 703;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", CommandEventArgs.Empty);
            Assert.NotNull(plugin.DataManager.Motor);
            var closedLoop = plugin.Params.CmmoBase.Data.Controller.ClosedLoop;
            closedLoop.VelocityControl.Gain.Value = 1.5;
            plugin.DataManager.SendCommand("ResetClosedLoopSettings", CommandEventArgs.Empty);
            Assert.Equal(1.5, closedLoop.VelocityControl.Gain.Value);
        }

        [Fact]
        public void TheDigitalIoPagesModeDependentInputsShowTheSignalsTheirLabelsName()
        {
            var inputs = plugin.Params.CmmoBase.Device.Status.IOBus.Inputs;
            var translations = (Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseTranslationTable)plugin.DataManager.TransTable;
            using (var control = new Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls.DigitalInputsOutputsUserControl())
            {
                control.ServiceProvider = plugin.DataManager;
                var din6 = (Zallevia.EditorSDK.Forms.LEDStateControl)control.Controls.Find("ledDIN6", true).Single();
                var din9 = (Zallevia.EditorSDK.Forms.LEDStateControl)control.Controls.Find("ledDIN9", true).Single();
                // jog and teach: DIN6 jogs positive, DIN9 negative (the set selection's bit 32 and the brake input off)
                inputs.JogPositive.Value = true;
                inputs.JogNegative.Value = true;
                inputs.Mode.Value = true;
                Assert.Equal(translations.OnlinePageDigitalIOInputsJogPositive.ID, din6.LabelTranslationKey);
                Assert.True(din6.LEDOnOff);
                Assert.Equal(translations.OnlinePageDigitalIOInputsJogNegative.ID, din9.LabelTranslationKey);
                Assert.True(din9.LEDOnOff);

                // record selection: DIN6 is the set selection's bit 32, DIN9 opens the brake
                inputs.Mode.Value = false;
                Assert.Equal(translations.OnlinePageDigitalIOInputsSetSelection32.ID, din6.LabelTranslationKey);
                Assert.False(din6.LEDOnOff);
                Assert.Equal(translations.OnlinePageDigitalIOInputsOpenBrake.ID, din9.LabelTranslationKey);
                Assert.False(din9.LEDOnOff);
            }
        }

        [Fact]
        public void TheClosedLoopPagesCalculationGivesStifferGainsForAnEmcaWithoutAMotorGear()
        {
            // the configuration page applies 46812/703/1001 without a motor gear, the motor then runs closed loop
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(EmcaPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.ConfigurationPage", true)));
            var repositories = plugin.DataManager.RepositoryFactory;
            var controller = repositories.GetControllerRepository().GetControllerById(46812);
            plugin.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            plugin.DataManager.SendCommand("ApplyConfigurationChanges", new CommandEventArgs(new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data.Configuration
            {
                Controller = controller,
                Motor = repositories.GetMotorRepository().GetMotorById(controller, 703),
                Axis = repositories.GetAxisRepository().GetAxisById(1001),
                MountingKit = repositories.GetMountingKitRepository().GetDefaultMountingKit()
            }));
            // the motor's 2.8 A, which the toothed belt axis's load current does not lower (not the minimum current)
            Assert.Equal(2.8, ((Zallevia.EditorSDK.Data.DoubleVar)plugin.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent).Value);
            plugin.Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = CMMOBaseVarsT.MotorOperationModesEnum.ClosedLoop;

            // the page's Calculate sends the track bar's step: 0 the soft end, 4 the hard end
            var closedLoop = plugin.Params.CmmoBase.Data.Controller.ClosedLoop;
            plugin.DataManager.SendCommand("SimulateClosedLoopSettings", new CommandEventArgs(0));
            double softVelocityGain = closedLoop.VelocityControl.Gain.Value, softPositionGain = closedLoop.PositionControl.Gain.Value;
            plugin.DataManager.SendCommand("SimulateClosedLoopSettings", new CommandEventArgs(4));
            Assert.True(closedLoop.VelocityControl.Gain.Value > softVelocityGain, softVelocityGain + " " + closedLoop.VelocityControl.Gain.Value);
            Assert.True(closedLoop.PositionControl.Gain.Value > softPositionGain, softPositionGain + " " + closedLoop.PositionControl.Gain.Value);
        }

        [Fact]
        public void OnTheSequenceTabARecordsFollowingSetWithAConditionIsOneOfTheRecordTablesRecords()
        {
            // motor and axis configured, so the records are checked
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 703;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(RecordTablePage));
                Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                var page = (RecordTablePage)Gui.GetPage(node);
                while (!page.IsLastTab()) page.NextTab();
                var sequencePage = Assert.IsType<SetSequencePage>(page.CurrentPage);

                // record 1, a positioning record, continues with MC active at record 2 of the 64 (1-64), not at 99 or 0
                plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
                var sequence = plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1].SetSequence;
                sequence.Condition.Value = CMMOBaseVarsT.SetSequenceConditionsEnum.MCActive;
                sequence.FollowingSet.Value = 2;
                Assert.True(sequence.FollowingSet.Valid);
                Assert.True(sequencePage.IsValid());
                sequence.FollowingSet.Value = 99;
                Assert.False(sequence.FollowingSet.Valid);
                Assert.False(sequencePage.IsValid());
                sequence.FollowingSet.Value = 0;
                Assert.False(sequence.FollowingSet.Valid);
            }
        }

        [Fact]
        public void TheExampleHostOpensTheEmcaPlugIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.Emca.dll") +
                "\" Zallevia.TORNETOR.PlugInImplementation.Emca.EmcaPlugIn --device-path \"" + Path.Combine(this.dir, "EMCA") + "\" --exit")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dir
            };
            using (Process host = Process.Start(start))
            {
                string output = host.StandardOutput.ReadToEnd();
                string errors = host.StandardError.ReadToEnd();
                Assert.True(host.WaitForExit(120000));
                Assert.True(host.ExitCode == 0, output + errors);
                Assert.Contains("initialized: Zallevia.TORNETOR.PlugInImplementation.Emca.EmcaPlugIn", output);
                Assert.Contains("window shows: Zallevia.TORNETOR.PlugInBase.Drives.Forms.MainControl", output);
                Assert.Contains("closed", output);
            }
        }
    }
}
