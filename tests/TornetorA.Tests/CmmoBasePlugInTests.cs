using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Domain = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace TornetorA.Tests
{
    /// <summary>The CMMO base offline (part 163): its parameter pages, parameter files and defaults, on a concrete plug-in.</summary>
    public class CmmoBasePlugInTests : IDisposable
    {
        private readonly TestCmmoPlugIn plugin = new TestCmmoPlugIn();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "TornetorATests", Guid.NewGuid().ToString("N"));

        public CmmoBasePlugInTests()
        {
            Directory.CreateDirectory(dir);
            plugin.Initialize(null);
            plugin.Open();
        }

        public void Dispose()
        {
            plugin.Exit();
        }

        private TestCmmoGuiManager Gui
        {
            get { return (TestCmmoGuiManager)plugin.GUIManager; }
        }

        private GenericMultiParameterFedpCommunicationMethod Method(string name)
        {
            return (GenericMultiParameterFedpCommunicationMethod)plugin.CommManager.MethodList[name];
        }

        [Fact]
        public void TheParameterPagesShowInTheDeviceTree()
        {
            using (var window = new System.Windows.Forms.Form())
            {
                Gui.MainControl.Dock = System.Windows.Forms.DockStyle.Fill;
                window.Controls.Add(Gui.MainControl);
                window.Show();
                ShowPages();
            }
        }

        private void ShowPages()
        {
            Assert.NotNull(Gui.MainControl);
            Assert.Equal(8, Gui.Nodes.Count);
            foreach (var node in Gui.Nodes)
            {
                var page = Gui.ShowPage(node);
                Assert.NotNull(page);
                Assert.Same(page, Gui.MainControlPanel.PagePanel.Controls.Cast<System.Windows.Forms.Control>().Single());
            }
            // the pages' transfer steps are the channel file's methods
            var adapters = Gui.GetCommunicationAdapters();
            Assert.Contains(adapters, a => a.UploadMethods.Contains("UploadJogMode"));
            foreach (var adapter in adapters)
            {
                foreach (string name in adapter.UploadMethods.Concat(adapter.DownloadMethods))
                {
                    Assert.True(plugin.CommManager.MethodList[name] != null, name);
                }
            }
        }

        [Fact]
        public void OnlinePagesAreInTheOnlineMenu()
        {
            Assert.NotNull(Gui.OperatePage);
            Assert.NotNull(Gui.ManualMovePage);
            Assert.NotNull(Gui.DiagnosisPage);
            Assert.Equal(2000u, plugin.Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value);
        }

        [Fact]
        public void TheMeasurementsPageResetsTheSoftwareLimitsOnlyWhenBothAreZero()
        {
            int resets = 0;
            Zallevia.EditorSDK.CommandEventHandler reset = (command, e) => resets++;
            plugin.DataManager.RegCommandHandler("ResetSoftwareLimits", reset);
            try
            {
                // limits active, the negative one at zero and the positive one below one unit (0.5, chosen)
                var measurements = plugin.Params.CmmoBase.Data.Axis.Measurements;
                plugin.Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = false;
                measurements.SoftwareLimitNegative.Value = 0;
                measurements.SoftwareLimitPositive.Value = 0.5;
                using (var window = new System.Windows.Forms.Form())
                {
                    Gui.MainControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    window.Controls.Add(Gui.MainControl);
                    window.Show();
                    Gui.ShowPage(Gui.Nodes.Single(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MeasurementsPage)));
                    Assert.Equal(0, resets);
                    Assert.Equal(0.5, measurements.SoftwareLimitPositive.Value);

                    // back from an unlimited axis both limits are zero and are reset
                    plugin.Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = true;
                    plugin.Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = false;
                    Assert.Equal(1, resets);
                }
            }
            finally
            {
                plugin.DataManager.UnregCommandHandler("ResetSoftwareLimits", reset);
            }
        }

        [Fact]
        public void AMotorWithoutPreliminaryControlVelocitiesIsSetWithoutCommutation()
        {
            // angle and EMK constant given, the minimum and maximum velocities not
            var commutation = plugin.Params.CmmoBase.Data.Configuration.Motor.Commutation;
            commutation.Angle.Value = 30;
            var motor = new Domain.Motor { Id = 701, PreliminaryControlAngle = 90, PreliminaryControlEMKConstant = 1.5 };
            ConfigurationHelper.SetMotor(plugin.Params, new Domain.Controller(), motor);
            Assert.Equal(701, plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);
            Assert.Equal(0, commutation.Angle.Value);
            Assert.Equal(0, commutation.StartVelocity.Value);
            Assert.Equal(0, commutation.MaxVelocity.Value);
        }

        [Fact]
        public void TheSystemOfMeasurementSwitchesTheUnits()
        {
            var position = plugin.DataManager.UnitTable["Position"];
            Assert.Equal("mm", position.Text);
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value = 1;
            Assert.Equal("inch", position.Text);
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value = 3;
            Assert.Equal("°", plugin.DataManager.UnitTable["Velocity"].Text.Substring(0, 1));
        }

        [Theory]
        [InlineData(ExportFormat.Csv, "csv")]
        [InlineData(ExportFormat.Txt, "txt")]
        [InlineData(ExportFormat.Xml, "xml")]
        [InlineData(ExportFormat.Prn, "prn")]
        public void DeviceDataExportsAsText(ExportFormat format, string extension)
        {
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 123;
            List<ExportEntry> entries = Method("DownloadJogMode").Export();
            Assert.Equal(4, entries.Count);
            string file = Path.Combine(dir, "export." + extension);
            new ExportParameterFactory(plugin.DataManager).GetExportManager(format).Export(entries, file, "a comment");
            string text = File.ReadAllText(file);
            Assert.Contains("123", text);
        }

        /// <summary>The device's data as the CMMO plug-ins save them: the configuration and every page's download.</summary>
        private List<ExportEntry> DeviceData()
        {
            var names = new List<string> { "DownloadComponentDescriptions", "DownloadMotorAndAxisConfiguration", "DownloadMotorOperationMode", "DownloadMotorParameter" };
            foreach (var adapter in Gui.GetCommunicationAdapters()) names.AddRange(adapter.GetDownloadMethods());
            plugin.CommManager.MethodList.Merge("DynamicExportMethod", names.ToArray());
            try
            {
                return Method("DynamicExportMethod").Export();
            }
            finally
            {
                plugin.CommManager.MethodList.Remove("DynamicExportMethod");
            }
        }

        [Fact]
        public void AParameterFileSavedIsLoadedBackIntoTheProject()
        {
            plugin.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "CMMO-ST-C5-1-DIOP";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 701;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            // the project's controller and configuration (its limits give the decimal places -8, which carry
            // up to 21.47 inch/s)
            plugin.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 502;
            plugin.DataManager.SendCommand("UpdateOnConfigurationChanged", Zallevia.EditorSDK.CommandEventArgs.Empty);
            plugin.Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value = 1;
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 12.5;
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value = 20;
            string file = Path.Combine(dir, "device.zpf");
            var manager = new ExportParameterFactory(plugin.DataManager).GetExportManager(ExportFormat.ZalleviaParameterFile);
            manager.Export(DeviceData(), file, "saved by the test");

            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 1;
            plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value = 1;
            ImportResult result = new ZalleviaParameterFileManager(plugin.DataManager).Import(file);
            Assert.Equal("saved by the test", result.Comment);
            Assert.Equal("CMMO-ST-C5-1-DIOP", result.Controller);
            Assert.Equal("EMMS-ST-42-S-SE", result.Motor);
            Assert.StartsWith("ELGR-TB-45", result.Axis);
            Assert.Equal(1, plugin.Params.CmmoBase.Device.SystemOfMeasurements.Index.Value);
            Method("UploadJogMode").Import(result.Document.ExportEntries);
            Assert.Equal(12.5, plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value);
            Assert.Equal(20, plugin.Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value);
        }

        [Fact]
        public void AParameterFileSavedForACmxhIsReadBack()
        {
            // a CMXH controller (PNP) with the stepper motor and toothed belt axis
            plugin.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "CMXH-ST2-C5-7-P";
            plugin.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 701;
            plugin.Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 1001;
            string file = Path.Combine(dir, "cmxh.zpf");
            var manager = new ZalleviaParameterFileManager(plugin.DataManager);
            manager.Export(DeviceData(), file, "cmxh");

            ImportResult result = manager.Import(file);
            Assert.Equal(DeviceType.Cmxh, result.Document.Type);
            Assert.Equal("CMXH-ST2-C5-7-DIOP", result.Controller);
            Assert.Equal("cmxh", result.Comment);
        }

        [Theory]
        [InlineData(typeof(CmmoBasePlugIn))]
        [InlineData(typeof(Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CmmoStPlugIn))]
        [InlineData(typeof(Zallevia.TORNETOR.PlugInImplementation.Emca.EmcaPlugIn))]
        public void AGearGivenToTheClosedLoopSimulationKeepsItsRatio(Type plugInType)
        {
            // a 3:2 gear of the drives database
            var gear = new Domain.Gear { Id = 6, Factor = new Domain.GearFactor { Numerator = 3, Denominator = 2 } };
            Type extensions = plugInType.Assembly.GetType(plugInType.Namespace + ".ExtensionMethods.GearExtensionMethods", true);
            var converted = (Zallevia.ClosedLoopSimulation.Contracts.IGear)extensions.GetMethod("Convert").Invoke(null, new object[] { gear });
            Assert.Equal(3, (int)converted.Numerator);
            Assert.Equal(2, (int)converted.Denominator);
            Assert.Equal(1.5, converted.Ratio);
        }

        [Fact]
        public void AFileThatIsNoParameterFileIsRefused()
        {
            string file = Path.Combine(dir, "broken.zpf");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            Assert.ThrowsAny<Exception>(() => new ZalleviaParameterFileManager(plugin.DataManager).Import(file));
        }
    }
}
