using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The CMAX plug-in goes online through a CPX terminal (the stand-in's CI console, the serial CI line over TCP) to the
    /// terminal's CMAX module (CMAXCommManager and the channel file beside the plug-in).
    /// </summary>
    public class OnlineTests : IDisposable
    {
        private const int CmaxModule = 6;
        private readonly CpxTerminal terminal = CpxTerminal.CreateWithAxisController();
        private readonly TcpConsoleServer console;
        private readonly OpenedCmax cmax;
        private readonly List<string> messages = new List<string>();

        public OnlineTests()
        {
            console = new TcpConsoleServer(terminal, "127.0.0.1", 0);
            MessageBox.Showing += Answer;
            cmax = new OpenedCmax();
            var comm = (DrivesCommManager)cmax.PlugIn.CommManager;
            VariableCollection variables = cmax.PlugIn.DataManager.GlobalVariables;
            variables[comm.ComSettingsVariableName + ".IP"].Value = (Variant)0x7F000001u;
            variables[comm.ComSettingsVariableName + ".Port"].Value = (Variant)console.LocalEndPoint.Port;
            // the project: the CMAX at module 6 of a terminal on a serial CI line, its axis X as the device's
            var p = cmax.Params;
            cmax.PlugIn.PluginName = "Lift1";
            Cmax.PnuTexts[(121 << 8) | 1] = "Lift1";   // the device carries the project's name
            p.Drives.Plugin.Configuration.ActiveComport.Value = "COM1";
            p.CMAX.Configuration.ModulPosition.Value = CmaxModule;
            p.CMAX.Axis[0].IsUsed.Value = true;
            // (as a loaded project holds them)
            var configuration = p.CMAX.Axis[0].Configuration;
            configuration.GetVar().SuspendValueChangedEvents();
            configuration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DSMI;
            configuration.Cylinder.Length.Value = 270;
            configuration.Cylinder.Diameter.Value = 32;
            configuration.Cylinder.PistonRodDiameter.Value = 0;
            configuration.Sensor.Type.Value = CMAXVarsT.SensorTypeEnum.Potentiometer;
            configuration.Sensor.Length.Value = 290;
            configuration.Sensor.SerialNumber.Value = 0x1111u;
            configuration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSPM5;
            configuration.Valve.SerialNumber.Value = 0x2222u;
            configuration.GetVar().ResumeValueChangedEvents(false);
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
        }

        private StandInModule Cmax
        {
            get { return terminal.Modules[CmaxModule]; }
        }

        [Fact]
        public void TheCmaxGoesOnlineAndItsAxisNameIsDownloadedAndUploaded()
        {
            Assert.True(cmax.Params.CMAX.Axis[0].Configuration.GetVar().Valid);
            Assert.True(cmax.PlugIn.CommManager.GoOnline(), string.Join(" | ", messages));
            Assert.Equal("2.1.5", cmax.Params.CMAX.Info.FirmwareVersion.Value);
            Assert.Equal("CMAX", cmax.Params.Runtime.CPXModules[CmaxModule].ShortName.Value);

            // the axis line page: a changed name is downloaded into the module and a name the module has is uploaded
            cmax.Params.CMAX.Axis[0].Name.Value = "Lift";
            var page = new AxisLineXPage { ServiceProvider = cmax.ServiceProvider };
            cmax.ServiceProvider.SendCommand("DownloadSinglePageCommand", new CommandEventArgs(page));
            Assert.Equal("Lift", Cmax.PnuTexts[(180 << 8) | 1]);
            Cmax.PnuTexts[(180 << 8) | 1] = "Gripper";
            cmax.ServiceProvider.SendCommand("UploadSinglePageCommand", new CommandEventArgs(page));
            Assert.Equal("Gripper", cmax.Params.CMAX.Axis[0].Name.Value);

            // going offline ends the polling at once (the rest is posted to the window, whose messages are not run here)
            var comm = (DrivesCommManager)cmax.PlugIn.CommManager;
            Assert.Contains("ReadDeviceWarningErrorAsync", comm.CyclicAsyncCalls);
            comm.GoOffline();
            Assert.Empty(comm.CyclicAsyncCalls);
        }

        [Fact]
        public void AnotherDeviceNameIsReplacedByTheProjectsOnlyWithTheRightPassword()
        {
            Cmax.PnuTexts[(121 << 8) | 1] = "Gripper";
            Cmax.Password = "4711";
            cmax.Params.Password.TORNETORPassword.Value = "0815";
            Assert.False(GoOnlineTakingTheProjectsName());
            Assert.Equal("Gripper", Cmax.PnuTexts[(121 << 8) | 1]);

            cmax.Params.Password.TORNETORPassword.Value = "4711";
            Assert.True(GoOnlineTakingTheProjectsName(), string.Join(" | ", messages));
            Assert.Equal("Lift1", Cmax.PnuTexts[(121 << 8) | 1]);
        }

        /// <summary>Goes online; the name dialog is answered "From Project" where that button is enabled, else closed (cancel).</summary>
        private bool GoOnlineTakingTheProjectsName()
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                NameSynchronizationDialog dialog = Application.OpenForms.OfType<NameSynchronizationDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                var fromProject = (Button)typeof(NameSynchronizationDialog).GetField("btnFromProject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (fromProject.Enabled) fromProject.PerformClick();
                else dialog.Close();
            };
            timer.Start();
            try
            {
                return cmax.PlugIn.CommManager.GoOnline();
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void ThePagesOfBothAxesAreDownloadedAndUploaded()
        {
            // the module has every parameter the plug-in's PNU list names
            terminal.LoadCmaxParameters(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zallevia.TORNETOR.PlugInImplementation.CMAX.PnuObjects.xml"));
            Assert.True(cmax.PlugIn.CommManager.GoOnline(), string.Join(" | ", messages));

            // axis X's homing page: the velocity goes to the module in the device's unit (times the velocity's device factor)
            var x = cmax.Params.CMAX.Axis[0];
            int factor = x.SystemOfMeasurement.Velocity.Factor.DeviceFactor.Value;
            x.HomingData.Velocity.Value = 0.15;
            cmax.ServiceProvider.SendCommand("DownloadSinglePageCommand", new CommandEventArgs(new HomingXPage { ServiceProvider = cmax.ServiceProvider }));
            Assert.Equal((uint)Math.Round(0.15 * factor), Cmax.PnuValues[CpxTerminal.PnuKey(1, 1132, 1)]);

            // axis Y's jog page (the module's second axis): the module's values come back in the project's units
            Cmax.PnuValues[CpxTerminal.PnuKey(2, 532, 1)] = 3u * (uint)cmax.Params.CMAX.Axis[1].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.Value;
            cmax.ServiceProvider.SendCommand("UploadSinglePageCommand", new CommandEventArgs(new Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY.JogModeYPage { ServiceProvider = cmax.ServiceProvider }));
            Assert.Equal(3.0, cmax.Params.CMAX.Axis[1].JogData.Acceleration.Value, 6);
            Assert.NotEqual(3.0, x.JogData.Acceleration.Value);
        }
    }
}
