using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers;

namespace TornetorA.Tests
{
    /// <summary>The CMMO-ST plug-in (part 162) offline: its pages, its controller configuration step and its parameter files.</summary>
    public class CmmoStPlugInTests : IDisposable
    {
        private readonly CmmoStPlugIn plugin = new CmmoStPlugIn();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "TornetorATests", Guid.NewGuid().ToString("N"));

        public CmmoStPlugInTests()
        {
            Directory.CreateDirectory(dir);
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Dispose();
        }

        private CmmoStGuiManager Gui
        {
            get { return (CmmoStGuiManager)plugin.GUIManager; }
        }

        private static IEnumerable<DrivesTreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (DrivesTreeNode node in nodes.OfType<DrivesTreeNode>())
            {
                yield return node;
                foreach (DrivesTreeNode child in Nodes(node.Nodes)) yield return child;
            }
        }

        private static CmmoBasePositionTable Grid(Control control)
        {
            return control as CmmoBasePositionTable ?? control.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);
        }

        /// <summary>Types the text into the grid's cell as the user does: the cell's editor takes it and ends the edit.</summary>
        private static void Type(CmmoBasePositionTable grid, int row, int column, string text)
        {
            var cell = (DataCell)grid.GetCell(row, column);
            Assert.True(cell.StartEdit(new SourceGrid2.Position(row, column), text));
            cell.EndEdit(false);
        }

        /// <summary>The configuration page (its changing items reset the pages) applies a device's controller, motor and axis.</summary>
        private void Configure(int controllerId, int motorId, int axisId)
        {
            var repositories = plugin.DataManager.RepositoryFactory;
            var controller = repositories.GetControllerRepository().GetControllerById(controllerId);
            plugin.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            plugin.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(new Configuration
            {
                Controller = controller,
                Motor = repositories.GetMotorRepository().GetMotorById(controller, motorId),
                Axis = repositories.GetAxisRepository().GetAxisById(axisId),
                MountingKit = repositories.GetMountingKitRepository().GetDefaultMountingKit()
            }));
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
                foreach (DrivesTreeNode node in nodes.Where(n => n.DrivesMainPageType != null))
                {
                    Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                    Assert.NotNull(Gui.GetPage(node));
                }
            }
        }

        [Fact]
        public void TheControllerConfigurationStepTakesTheChosenController()
        {
            var configuration = new Configuration { RepositoryFactory = plugin.DataManager.RepositoryFactory };
            Type stepType = typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls.ControllerConfigurationStep", true);
            var step = (ConfigurationStep)Activator.CreateInstance(stepType, "DialogConfigurationWizardControllerConfigurationTitle");
            using (var wizard = new ConfigurationWizardForm(plugin.DataManager, configuration, step))
            {
                Assert.Equal("ControllerConfigurationPanel", wizard.StepControl.GetType().Name);
                // the panel offers the CMMO-ST controllers and the first is chosen; the search finds the other by its type code
                Assert.True(wizard.StepControl.Search("CMMO-ST-C5-1-DION"));
                wizard.Next();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            Assert.Equal("CMMO-ST-C5-1-DION", configuration.Controller.TypeCode);
        }

        [Fact]
        public void TheUserVelocityLimitsFollowTheAxisAndARecordsDecelerationItsAcceleration()
        {
            // the axis limits page sets the axis's common velocity restriction: the user limits run from the technical minimum to it
            var velocity = plugin.Params.CmmoBase.Runtime.Limits.Velocity;
            plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = 300;
            Assert.True(velocity.Technical.Minimum.Value > 0);
            Assert.Equal(velocity.Technical.Minimum.Value, velocity.User.Minimum.Value);
            Assert.Equal(300, velocity.User.Maximum.Value);
            Assert.Equal(-300, velocity.UserNegative.Minimum.Value);

            // the record table's default record decelerates as it accelerates unless the asymmetric ramp generator is used
            var record = plugin.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData;
            record.Acceleration.Value = 7;
            Assert.Equal(7, record.Deceleration.Value);
            plugin.Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value = true;
            record.Deceleration.Value = 4;
            record.Acceleration.Value = 8;
            Assert.Equal(4, record.Deceleration.Value);
        }

        [Fact]
        public void AParameterFileIsWrittenForTheCurrentFirmwareAndReadBack()
        {
            plugin.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "CMMO-ST-C5-1-DION";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 701;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 250;
            plugin.CommManager.MethodList.Merge("DeviceData", new[] { "DownloadComponentDescriptions", "DownloadMotorAndAxisConfiguration", "DownloadMotorOperationMode", "DownloadMotorParameter", "DownloadJogMode" });
            List<ExportEntry> entries = ((GenericMultiParameterFedpCommunicationMethod)plugin.CommManager.MethodList["DeviceData"]).Export();
            string file = Path.Combine(dir, "cmmo-st.zpf");

            ZalleviaParameterFileManager manager = plugin.DataManager.ParameterFileManager;
            Assert.IsType<CmmoStParameterFileManager>(manager);
            manager.Export(entries, file, "CMMO-ST");
            ImportResult result = manager.Import(file);

            // the file carries the firmware version the CMMO-ST writes for
            Assert.Equal(1, result.Document.FirmwareMajorVersion);
            Assert.Equal(7, result.Document.FirmwareMinorVersion);
            Assert.Equal("CMMO-ST-C5-1-DION", result.Controller);
            Assert.Equal("EMMS-ST-42-S-SE", result.Motor);
            Assert.Equal("CMMO-ST", result.Comment);
        }

        [Fact]
        public void TheDeviceDataExportedAsParameterFileAreImportedBackIntoTheProject()
        {
            plugin.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "CMMO-ST-C5-1-DION";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 701;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            // the project's controller and configuration (its limits give the decimal places)
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 502;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 250;
            string file = Path.Combine(dir, "export.fpf");
            var messages = new List<string>();
            EventHandler<Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs> answer = (sender, e) => messages.Add(e.Text);
            Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Showing += answer;
            try
            {
                // the export dialog's command: the CMMO-ST's own file, for its firmware 1.7
                var information = new DeviceDataExportInformation { ExportFormat = ExportFormat.ZalleviaParameterFile, FilePath = file, Comment = "export" };
                plugin.DataManager.SendCommand("ExportDeviceData", new Zallevia.EditorSDK.CommandEventArgs(information));
                Assert.Empty(messages);
                Assert.Equal(7, plugin.DataManager.ParameterFileManager.Import(file).Document.FirmwareMinorVersion);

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
        public void AProjectSavedWithItsMotorOpensWithIt()
        {
            // the project generator's device: controller 501, stepper motor 701, toothed belt axis 1001, its variables saved
            var creator = (Zallevia.TornetorProjectGenerator.Contracts.ITornetorPlugInComponentDataCreator)new CmmoStPlugIn();
            creator.Initialize(Path.Combine(dir, "generated"), "CMMO-ST");
            string file = Path.Combine(dir, "cmmo-st.xml");
            try
            {
                creator.SetConfiguration(new DriveConfiguration
                {
                    Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                    Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 9000701 },
                    Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001 }
                });
                ((CmmoStPlugIn)creator).DataManager.GlobalVariables.SaveData(file);
            }
            finally
            {
                ((CmmoStPlugIn)creator).Dispose();
            }

            // the saved project loaded and opened as the host does it: the motor's values set the limits
            var saved = new CmmoStPlugIn();
            try
            {
                saved.Initialize(null);
                saved.DataManager.LoadProjectData(file, new System.Collections.ArrayList());
                saved.Open();
                Assert.Equal(701, saved.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);
                Assert.Equal(0.09, saved.Params.CmmoBase.Runtime.Limits.Torque.Maximum.Value);
            }
            finally
            {
                saved.Dispose();
            }
        }

        [Fact]
        public void AProjectReopensWithItsRecordDefaults()
        {
            // the project generator's device (501/701/1001, axis limits 750 / 5): record defaults 5 % of the velocity (37.5) and 0.5, saved
            var creator = (Zallevia.TornetorProjectGenerator.Contracts.ITornetorPlugInComponentDataCreator)new CmmoStPlugIn();
            creator.Initialize(Path.Combine(dir, "generated"), "CMMO-ST");
            string file = Path.Combine(dir, "defaults.xml");
            try
            {
                creator.SetConfiguration(new DriveConfiguration
                {
                    Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                    Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 9000701 },
                    Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001, MaximumVelocity = 750, MaximumAcceleration = 5 }
                });
                ((CmmoStPlugIn)creator).DataManager.GlobalVariables.SaveData(file);
            }
            finally
            {
                ((CmmoStPlugIn)creator).Dispose();
            }

            // opened as the host opens it, its online pages set up: the defaults stay within the axis limits, and the manual move takes them
            var saved = new CmmoStPlugIn();
            try
            {
                saved.Initialize(null);
                saved.DataManager.LoadProjectData(file, new System.Collections.ArrayList());
                saved.Open();
                Assert.Equal(37.5, saved.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value);
                Assert.Equal(0.5, saved.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value);
                Assert.Equal(37.5, saved.Params.CmmoBase.Plugin.ManualMove.Velocity.Value);
            }
            finally
            {
                saved.Dispose();
            }
        }

        [Fact]
        public void TheClosedLoopPagesCalculationGivesStifferGainsAtAHarderStep()
        {
            // the project generator's device (501/701/1001) saved and opened with its motor, in closed-loop operation
            var creator = (Zallevia.TornetorProjectGenerator.Contracts.ITornetorPlugInComponentDataCreator)new CmmoStPlugIn();
            creator.Initialize(Path.Combine(dir, "generated"), "CMMO-ST");
            string file = Path.Combine(dir, "closed-loop.xml");
            try
            {
                creator.SetConfiguration(new DriveConfiguration
                {
                    Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                    Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 9000701 },
                    Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001 }
                });
                ((CmmoStPlugIn)creator).DataManager.GlobalVariables.SaveData(file);
            }
            finally
            {
                ((CmmoStPlugIn)creator).Dispose();
            }
            var saved = new CmmoStPlugIn();
            try
            {
                saved.Initialize(null);
                saved.DataManager.LoadProjectData(file, new System.Collections.ArrayList());
                saved.Open();
                saved.Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = CMMOBaseVarsT.MotorOperationModesEnum.eMOM_Closed_loop;

                // the page's Calculate sends the track bar's step: 0 the soft end, 4 the hard end
                var closedLoop = saved.Params.CmmoBase.Data.Controller.ClosedLoop;
                saved.DataManager.SendCommand("SimulateClosedLoopSettings", new Zallevia.EditorSDK.CommandEventArgs(0));
                double softVelocityGain = closedLoop.VelocityControl.Gain.Value, softPositionGain = closedLoop.PositionControl.Gain.Value;
                saved.DataManager.SendCommand("SimulateClosedLoopSettings", new Zallevia.EditorSDK.CommandEventArgs(4));
                Assert.True(closedLoop.VelocityControl.Gain.Value > softVelocityGain, softVelocityGain + " " + closedLoop.VelocityControl.Gain.Value);
                Assert.True(closedLoop.PositionControl.Gain.Value > softPositionGain, softPositionGain + " " + closedLoop.PositionControl.Gain.Value);
            }
            finally
            {
                saved.Dispose();
            }
        }

        [Fact]
        public void TheExampleHostOpensTheCmmoStPlugIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmoSt.dll") +
                "\" Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CmmoStPlugIn --device-path \"" + Path.Combine(this.dir, "CMMO-ST") + "\" --exit")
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
                Assert.Contains("initialized: Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CmmoStPlugIn", output);
                Assert.Contains("window shows: Zallevia.TORNETOR.PlugInBase.Drives.Forms.MainControl", output);
                Assert.Contains("closed", output);
            }
        }

        private class DriveConfiguration : Zallevia.TornetorProjectGenerator.Contracts.IDriveConfiguration
        {
            public Zallevia.TornetorProjectGenerator.Contracts.DriveController Controller { get; set; }
            public Zallevia.TornetorProjectGenerator.Contracts.DriveMotor Motor { get; set; }
            public Zallevia.TornetorProjectGenerator.Contracts.DriveGear Gear { get; set; }
            public Zallevia.TornetorProjectGenerator.Contracts.DriveAxis Axis { get; set; }
            public Zallevia.TornetorProjectGenerator.Contracts.DriveMountingKit MountingKit { get; set; }
            public Zallevia.TornetorProjectGenerator.Contracts.DriveMotorCable MotorCable { get; set; }
        }

        [Fact]
        public void TheProjectGeneratorCreatesADeviceFromADriveConfiguration()
        {
            var creator = (Zallevia.TornetorProjectGenerator.Contracts.ITornetorPlugInComponentDataCreator)new CmmoStPlugIn();
            Assert.Contains(9000501, creator.SupportedControllerSapCacosIds);
            creator.Initialize(Path.Combine(dir, "generated"), "CMMO-ST");
            var generated = (CmmoStPlugIn)creator;
            try
            {
                creator.SetConfiguration(new DriveConfiguration
                {
                    Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                    Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 9000701 },
                    Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001, Length1 = 300, Load = 2 }
                });
                Assert.Equal(501, generated.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
                Assert.Equal(701, generated.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);
                Assert.Equal(1001, generated.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value);
                Assert.Equal(2, generated.Params.CmmoBase.Data.ApplicationData.Settings.Load.Value);
                // a motor the controller doesn't drive is refused
                Assert.Throws<NotSupportedException>(() => creator.SetConfiguration(new DriveConfiguration
                {
                    Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                    Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 1 },
                    Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001 }
                }));
            }
            finally
            {
                generated.Dispose();
            }
        }

        [Fact]
        public void TheTechnicalVelocityMaximumIsTheMotorsOnItsAxisAndTheGeneratorRefusesAnAxisAboveIt()
        {
            var creator = (Zallevia.TornetorProjectGenerator.Contracts.ITornetorPlugInComponentDataCreator)new CmmoStPlugIn();
            creator.Initialize(Path.Combine(dir, "generated"), "CMMO-ST");
            var generated = (CmmoStPlugIn)creator;
            Func<double, double, DriveConfiguration> drive = (velocity, acceleration) => new DriveConfiguration
            {
                Controller = new Zallevia.TornetorProjectGenerator.Contracts.DriveController { SapCacosId = 9000501 },
                Motor = new Zallevia.TornetorProjectGenerator.Contracts.DriveMotor { SapCacosId = 9000701 },
                Axis = new Zallevia.TornetorProjectGenerator.Contracts.DriveAxis { SapCacosId = 9001001, MaximumVelocity = velocity, MaximumAcceleration = acceleration }
            };
            try
            {
                // stepper 701's 1500 1/min on the 90 mm feed of axis 1001: 2250 mm/s, and the axis's 500 mm/s is taken;
                // the acceleration is axis 1001's 50 m/s² (below the motor's), and the axis's 5 m/s² is taken
                creator.SetConfiguration(drive(500, 5));
                Assert.Equal(2250, generated.Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value, 6);
                Assert.Equal(500, generated.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value);
                Assert.Equal(50, generated.Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value, 6);
                Assert.Equal(5, generated.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value);
                // the homing velocity, 5 % of the axis's 500 mm/s, is the homing method page's search velocity (8453.2), which the drive velocity follows
                Assert.Equal(25, generated.Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value, 6);
                Assert.Equal(25, generated.Params.CmmoBase.Data.Axis.Homing.ExtraParameters.DriveVelocity.Value, 6);
                Assert.Throws<ArgumentOutOfRangeException>(() => creator.SetConfiguration(drive(2300, 5)));
                Assert.Throws<ArgumentOutOfRangeException>(() => creator.SetConfiguration(drive(500, 60)));
            }
            finally
            {
                generated.Dispose();
            }
        }

        [Fact]
        public void AConfigurationChangeTakesTheNewMotorsLimitsAndCurrentAndTheNewAxissFeed()
        {
            // the configuration page (its changing items reset the pages) applies a new device's configuration, then another
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            Configure(501, 24860, 1002);
            Configure(502, 701, 1001);

            // motor 701 (1.4 A rated, 0.09 Nm) on the 5 A controller, axis 1001's feed 90 with the measured feed's 2 %
            Assert.Equal(0.09, plugin.Params.CmmoBase.Runtime.Limits.Torque.Maximum.Value);
            Assert.Equal(2.8, plugin.Params.CmmoBase.Runtime.Limits.Current.Maximum.Value);
            Assert.Equal(1.4, plugin.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value);
            Assert.Equal(90, plugin.Params.CmmoBase.Data.Configuration.Axis.Feed.Value);
            Assert.Equal(90, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value);
            Assert.Equal(88.2, plugin.Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum.Value, 6);
            Assert.Equal(91.8, plugin.Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum.Value, 6);
        }

        [Fact]
        public void AConfiguredDevicesMeasurementsPageShowsTheAxissFeedConstantAndItsJogPageIsValid()
        {
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            Configure(502, 701, 1001);
            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                Func<Type, DrivesMainPage> select = type =>
                {
                    DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == type);
                    Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                    return Gui.GetPage(node);
                };

                // axis 1001's feed constant 90 mm, within the measured feed constant's limits; the axis zero point (0: no EXCM
                // size) within the technical position limits
                var measurements = select(typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MeasurementsPage));
                var feed = (CmmoBaseValuePanel)measurements.Controls.Find("valuePanelFeedConstantMeasured", true).Single();
                Assert.Equal(90, double.Parse(feed.ValueText, CultureInfo.CurrentCulture));
                Assert.True(feed.LimitedValueVarLink.Valid);
                Assert.True(measurements.IsValid());
                Assert.True(select(typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.JogModePage)).IsValid());
            }
        }

        [Fact]
        public void AConfigurationChangeGivesTheAxisLimitsOfTheNewMotorAndAxisAndKeepsAUsersWithTheSame()
        {
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            var repositories = plugin.DataManager.RepositoryFactory;
            var controller = repositories.GetControllerRepository().GetControllerById(502);
            Action apply = () => plugin.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(new Configuration
            {
                Controller = controller,
                Motor = repositories.GetMotorRepository().GetMotorById(controller, 701),
                Axis = repositories.GetAxisRepository().GetAxisById(1001),
                MountingKit = repositories.GetMountingKitRepository().GetDefaultMountingKit()
            }));
            plugin.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            apply();

            // stepper 701's 1500 1/min on the 90 mm feed of axis 1001: the axis limit velocity and the user maximum 2250 mm/s
            Assert.Equal(2250, plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value, 6);
            Assert.Equal(2250, plugin.Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum.Value, 6);
            // axis 1001's 50 m/s² (below the motor's), quick stop 70 % of it
            Assert.Equal(50, plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value, 6);
            Assert.Equal(35, plugin.Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.QuickStop.Value, 6);
            // the change's resets cap at them: the record defaults 2250 mm/s and 50 m/s², the jog acceleration 1 m/s²
            var defaults = plugin.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData;
            Assert.Equal(2250, defaults.Velocity.Value, 6);
            Assert.True(defaults.Velocity.Valid);
            Assert.Equal(50, defaults.Acceleration.Value, 6);
            Assert.True(defaults.Acceleration.Valid);
            var jog = plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration;
            Assert.Equal(1, jog.Value);
            Assert.True(jog.Valid);

            // the same motor and axis again: the user's limit stays
            plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = 300;
            apply();
            Assert.Equal(300, plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value);
        }

        [Fact]
        public void AConfigurationChangeToAnotherAxisWithTheSameMotorGivesTheNewAxissAccelerationLimit()
        {
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            var repositories = plugin.DataManager.RepositoryFactory;
            var controller = repositories.GetControllerRepository().GetControllerById(502);
            Action<int> apply = axisId => plugin.DataManager.SendCommand("ApplyConfigurationChanges", new Zallevia.EditorSDK.CommandEventArgs(new Configuration
            {
                Controller = controller,
                Motor = repositories.GetMotorRepository().GetMotorById(controller, 701),
                Axis = repositories.GetAxisRepository().GetAxisById(axisId),
                MountingKit = repositories.GetMountingKitRepository().GetDefaultMountingKit()
            }));
            plugin.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = true;
            apply(1001);
            plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = 1000;

            // axis 1002 with the same motor: its 20 m/s², quick stop 70 % of it
            apply(1002);
            Assert.Equal(20, plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value, 6);
            Assert.Equal(14, plugin.Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.QuickStop.Value, 6);
        }

        /// <summary>The online menu's Measurements command shows the measurements dialog: the length unit is chosen there and OK pressed.</summary>
        private void ChooseLengthUnit(CMMOBaseVarsT.LinearMeasurementsEnum unit)
        {
            bool shown = false;
            EventHandler choose = (sender, e) =>
            {
                foreach (MeasurementsDialog dialog in Application.OpenForms.OfType<MeasurementsDialog>().ToList())
                {
                    shown = true;
                    var linear = (MeasurementUnitDefinitionUserControl)dialog.Controls.Find("measurementUnitDefinitionUserControlAxisLinear", true).Single();
                    linear.MeasurementChoicesVar.Value = (Zallevia.EditorSDK.Data.Variant)(int)unit;
                    ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
                }
            };
            Application.Idle += choose;
            try
            {
                plugin.DataManager.SendCommand("ShowMeasurementsDialog", Zallevia.EditorSDK.CommandEventArgs.Empty);
            }
            finally
            {
                Application.Idle -= choose;
            }
            Assert.True(shown);
        }

        [Fact]
        public void TheConfigurationPagesPanelFollowsTheLengthUnit()
        {
            var page = Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            var panel = page.Controls.OfType<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel>().Single();
            Configure(502, 701, 1001);
            var measurements = plugin.Params.CmmoBase.Plugin.SystemOfMeasurements;
            // the axis's measured feed constant 90 mm is 3.5433 inch; the decimal places follow the unit's limits
            ChooseLengthUnit(CMMOBaseVarsT.LinearMeasurementsEnum.Inch);
            Assert.Equal(Configuration.LinearMeasurementSystems.Inch, panel.LinearMeasurementSystem);
            Assert.Equal(3.5433, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value, 4);
            Assert.Equal(-6, measurements.Accuracy.Value);
            ChooseLengthUnit(CMMOBaseVarsT.LinearMeasurementsEnum.Metric);
            Assert.Equal(Configuration.LinearMeasurementSystems.Millimetre, panel.LinearMeasurementSystem);
            Assert.Equal(90, plugin.Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value, 4);
            Assert.Equal(-8, measurements.Accuracy.Value);
        }

        [Fact]
        public void ARecordValueOutsideItsLimitsIsInvalidAndTheRecordTableNodeShowsTheError()
        {
            // the configuration page applies controller 502, motor 701 and axis 1001, whose axis limits the user velocity to 750
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            Configure(502, 701, 1001);
            plugin.Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value = 750;
            DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable.RecordTablePage));
            var records = plugin.Params.CmmoBase.Data.Controller.RecordTable.List;

            // a positioning record's velocity: the record and the record table's node are marked while it is above the maximum
            records[3].Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
            records[3].Velocity.Value = 850;
            Assert.False(records[3].Velocity.Valid);
            Assert.False(records[3].GetVar().Valid);
            Assert.Equal(plugin.GetTreeViewImageIndex("TreeView.PositionTable.Error"), node.ImageIndex);
            plugin.Params.CmmoBase.Plugin.Configuration.DeactivateValidator.Value = true;
            Assert.True(records[3].Velocity.Valid);
            plugin.Params.CmmoBase.Plugin.Configuration.DeactivateValidator.Value = false;

            records[3].Velocity.Value = 700;
            Assert.True(records[3].Velocity.Valid);
            Assert.True(records[3].GetVar().Valid);
            Assert.Equal(plugin.GetTreeViewImageIndex("TreeView.PositionTable"), node.ImageIndex);

            // its maximum offset is a following error, up to the axis's technical position maximum (100, chosen here)
            plugin.Params.CmmoBase.Runtime.Limits.Position.Technical.Maximum.Value = 100;
            records[3].BasicData.MaximumOffset.Value = 150;
            Assert.False(records[3].BasicData.MaximumOffset.Valid);
            Assert.Equal(plugin.GetTreeViewImageIndex("TreeView.PositionTable.Error"), node.ImageIndex);

            records[3].BasicData.MaximumOffset.Value = 50;
            Assert.True(records[3].GetVar().Valid);
            Assert.Equal(plugin.GetTreeViewImageIndex("TreeView.PositionTable"), node.ImageIndex);
        }

        [Fact]
        public void EachRecordTableTabOpensAndATargetTypedOnTheLimitsTabIsTheBasicDataTabs()
        {
            // configured on the configuration page: controller 502, motor 701, axis 1001
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            Configure(502, 701, 1001);
            var record = plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1];
            record.Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
            plugin.Params.CmmoBase.Data.Controller.RecordTable.List[2].Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosRelativeN;

            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(RecordTablePage));
                Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                var page = (RecordTablePage)Gui.GetPage(node);

                // each tab in turn, the messages tab with no comparator in use; the target's unit column gives records 0-2
                // (grid rows 1-3: inactive, absolute, relative) no unit, mm, mm
                string TargetUnits() => string.Join("|", Enumerable.Range(1, 3).Select(row =>
                    ((VisualModelDynamicUnit)Grid(page.CurrentPage).GetCell(row, RecordTableHelper.TargetColumn + 1).VisualModel).GetUnitType(row)?.TranslatedText));
                var opened = new List<Type> { page.CurrentPage.GetType() };
                var units = new List<string> { TargetUnits() };
                while (!page.IsLastTab())
                {
                    page.NextTab();
                    opened.Add(page.CurrentPage.GetType());
                    units.Add(TargetUnits());
                }
                Assert.Equal(new[] { typeof(BasicDataPage), typeof(BasicDataLimitsPage), typeof(SetMessagesPage), typeof(SetSequencePage) }, opened);
                Assert.Equal(Enumerable.Repeat("|mm|mm", 4), units);

                // record 1 (grid row 2, chosen): a target typed on the limits tab (12.5, chosen) is the basic data tab's
                page.SelectFirstTab();
                page.NextTab();
                Type(Grid(page.CurrentPage), 2, RecordTableHelper.TargetColumn, 12.5.ToString(CultureInfo.CurrentCulture));
                page.SelectFirstTab();
                Assert.Equal(12.5, ((DataCell)Grid(page.CurrentPage).GetCell(2, RecordTableHelper.TargetColumn)).Value);
                Assert.Equal(12.5, record.TargetX.Value);
            }
        }

        [Fact]
        public void PlainTextWithThreeBarSeparatedPartsPastedIntoATargetLeavesTheRecord()
        {
            Gui.GetPage(Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(CmmoStPlugIn).Assembly.GetType("Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ConfigurationPage", true)));
            Configure(502, 701, 1001);
            var record = plugin.Params.CmmoBase.Data.Controller.RecordTable.List[1];
            record.Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
            record.TargetX.Value = 12.5;

            using (var window = new Form())
            {
                Gui.MainControl.Dock = DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                DrivesTreeNode node = Nodes(Gui.DeviceTreeNode.Nodes).First(n => n.DrivesMainPageType == typeof(RecordTablePage));
                Gui.MainControlPanel.DeviceTree.SelectedNode = node;
                var grid = Grid(((RecordTablePage)Gui.GetPage(node)).CurrentPage);

                // record 1 (grid row 2): text that is not the table's copy of a target
                grid.Selection.Focus(new SourceGrid2.Position(2, RecordTableHelper.TargetColumn));
                Clipboard.SetText("one|two|three");
                grid.Selection.OnClipboardPaste();
                Assert.Equal(CMMOBaseVarsT.RecordTypesEnum.PosAbsolute, record.Type.Value);
                Assert.Equal(12.5, record.TargetX.Value);
            }
        }

        public static IEnumerable<object[]> ParameterFileFamilies()
        {
            yield return new object[] { "Epco", typeof(EpcoParameterFileCreationDialog), (Func<string, object>)(path => new EpcoParameterFileGenerationInformation { Dialog = new EpcoParameterFileCreationDialog(), ExportPath = path }) };
            yield return new object[] { "Elgr", typeof(ElgrParameterFileCreationDialog), (Func<string, object>)(path => new ElgrParameterFileGenerationInformation { Dialog = new ElgrParameterFileCreationDialog(), ExportPath = path }) };
            yield return new object[] { "Ermo", typeof(ErmoParameterFileCreationDialog), (Func<string, object>)(path => new ErmoParameterFileGenerationInformation { Dialog = new ErmoParameterFileCreationDialog(), ExportPath = path }) };
        }

        [Theory, MemberData(nameof(ParameterFileFamilies))]
        public void AParameterFileMenuCommandShowsItsDialogWhoseGenerationRunsTheFamilysCreator(string family, Type dialog, Func<string, object> information)
        {
            using (var window = new Form())
            {
                Gui.FrameworkForm = window;
                bool shown = false;
                EventHandler close = (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == dialog).ToList())
                    {
                        shown = true;
                        form.Close();
                    }
                };
                Application.Idle += close;
                try
                {
                    plugin.DataManager.SendCommand("Show" + family + "ParameterFileCreationDialog", Zallevia.EditorSDK.CommandEventArgs.Empty);
                }
                finally
                {
                    Application.Idle -= close;
                }
                Assert.True(shown);
            }

            // the dialog's generation runs the family's creator, which logs into the folder chosen; a project in the metric
            // system (in revolutions for rotation) passes its check of the measurement system
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = CMMOBaseVarsT.LinearMeasurementsEnum.Metric;
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value = CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions;
            plugin.DataManager.SendCommand("Create" + family + "ParameterFiles", new Zallevia.EditorSDK.CommandEventArgs(information(dir)));
            string log = Assert.Single(Directory.GetFiles(dir, "log_" + family.ToUpperInvariant() + "_ParameterFileCreation_*.log"));
            Assert.DoesNotContain("Parameter files must be created in the", File.ReadAllText(log));
        }
    }
}
