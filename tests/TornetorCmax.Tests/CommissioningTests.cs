using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
using MessageShowingEventArgs = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageShowingEventArgs;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The CMAX online through the CPX terminal stand-in's console with every parameter of the plug-in's PNU list: the drive
    /// records, the host's complete transfer, the error buffer, the configuration wizard's, identification's and the
    /// optimisation's methods (CMAXCommManager's commands and the channel file beside the plug-in).
    /// </summary>
    public class CommissioningTests : IDisposable
    {
        private const int CmaxModule = 6;
        private readonly CpxTerminal terminal = CpxTerminal.CreateWithAxisController();
        private readonly TcpConsoleServer console;
        private readonly OpenedCmax cmax;
        private readonly List<string> messages = new List<string>();

        public CommissioningTests()
        {
            console = new TcpConsoleServer(terminal, "127.0.0.1", 0);
            terminal.LoadCmaxParameters(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Zallevia.TORNETOR.PlugInImplementation.CMAX.PnuObjects.xml"));
            MessageBox.Showing += Answer;
            cmax = new OpenedCmax();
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
        }

        private StandInModule Cmax
        {
            get { return terminal.Modules[CmaxModule]; }
        }

        /// <summary>A parameter of the module's first axis (PNU, index).</summary>
        private uint Device(int pnu, int index)
        {
            return Cmax.PnuValues[CpxTerminal.PnuKey(1, pnu, index)];
        }

        private void SetDevice(int pnu, int index, uint value)
        {
            Cmax.PnuValues[CpxTerminal.PnuKey(1, pnu, index)] = value;
        }

        private void Send(string command, object parameter = null)
        {
            cmax.ServiceProvider.SendCommand(command, new CommandEventArgs(parameter));
        }

        [Fact]
        public void TheDriveRecordsGoToTheSetPointOfTheirControlType()
        {
            var x = cmax.Params.CMAX.Axis[0];
            int position = x.SystemOfMeasurement.Position.Factor.DeviceFactor.Value, force = x.SystemOfMeasurement.Force.Factor.DeviceFactor.Value;
            // record 1 a position, record 2 a force (both initialized: bit 31 of the defaults word); record 3 is not
            x.PositionTable[0].PNU403.Value = 0xC0000000L;
            x.PositionTable[0].SetPoint.Position.Value = 100;
            x.PositionTable[1].PNU403.Value = 0xC0000000L;
            x.PositionTable[1].ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
            x.PositionTable[1].SetPoint.Force.Value = 20;
            x.PositionTable[1].SetPoint.Position.Value = 7;
            Send("DownloadSinglePageCommand", new DriveRecordsXPage { ServiceProvider = cmax.ServiceProvider });
            Assert.Equal((uint)(100 * position), Device(404, 1));
            Assert.Equal((uint)(20 * force), Device(404, 2));
            Assert.Equal(0u, Device(403, 3));

            // the device's record 3 is initialized: it is uploaded and marked so
            SetDevice(403, 3, 0xC0000000u);
            SetDevice(404, 3, (uint)(50 * position));
            Send("UploadSinglePageCommand", new DriveRecordsXPage { ServiceProvider = cmax.ServiceProvider });
            Assert.True(x.PositionTable[2].Initialized.Value);
            Assert.Equal(50, x.PositionTable[2].SetPoint.Position.Value, 6);
            Assert.Equal(20, x.PositionTable[1].SetPoint.Force.Value, 6);
            Assert.Equal(7, x.PositionTable[1].SetPoint.Position.Value, 6);
        }

        [Fact]
        public void TheHostsDownloadAndUploadMoveEveryPage()
        {
            var x = cmax.Params.CMAX.Axis[0];
            x.PositionTable[0].PNU403.Value = 0xC0000000L;
            x.HomingData.Velocity.Value = x.Limits.Application.VelocityHoming.Maximum.Value;
            Send("DownloadCommand");
            Assert.True(cmax.Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value, string.Join(" | ", messages));
            Assert.Equal(0xC0000000u, Device(403, 1));
            Assert.Equal((uint)(x.HomingData.Velocity.Value * x.SystemOfMeasurement.Velocity.Factor.DeviceFactor.Value), Device(1132, 1));

            SetDevice(403, 4, 0xC0000000u);
            Send("UploadCommand");
            Assert.True(cmax.Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value, string.Join(" | ", messages));
            Assert.True(x.PositionTable[3].Initialized.Value);
        }

        [Fact]
        public void TheErrorBufferReadsTheEntriesTheDeviceCountsAndErasesThem()
        {
            SetDevice(204, 4, 2);
            SetDevice(204, 5, 2);
            SetDevice(201, 1, 17);
            SetDevice(201, 2, 5);
            SetDevice(202, 1, 1000);
            Send("ReadFaultCountersCommand");
            var memory = cmax.Params.Runtime.DiagnosisMemory;
            Assert.Equal(2, memory.NumberOfErrors.Value);
            Assert.Equal(2, memory.NumberOfNewErrors.Value);

            memory.NumberOfErrorsToRead.Value = 2;
            Send("ReadDiagnosisBufferCommand");
            var buffer = cmax.Params.CMAX.Diagnosis.DiagnosisBuffer;
            Assert.Equal(17, buffer[0].FaultNumber.Value);
            Assert.Equal(1000, buffer[0].Timestamp.Value);
            Assert.Equal(5, buffer[1].FaultNumber.Value);
            Assert.True(buffer[1].DisplayEnable.Value);
            Assert.False(buffer[2].DisplayEnable.Value);
            Assert.Equal(0u, Device(204, 5));

            Send("EraseDiagnosisBufferCommand");
            Assert.Equal(1u, Device(204, 3));
        }

        [Fact]
        public void TheConfigurationWizardWritesTheTypesAndReadsTheIdentifiedHardware()
        {
            var device = cmax.Params.CMAX.Axis[0].Device;
            device.DeviceHardwareConfiguration.Cylinder.Type.Value = CMAXVarsT.CylinderTypeEnum.DSMI;
            device.DeviceHardwareConfiguration.Valve.Type.Value = CMAXVarsT.ValveTypeEnum.VPWPSPM5;
            var write = new CommandEventArgs(null);
            cmax.ServiceProvider.SendCommand("WriteHardwareConfigurationTypesCommand", write);
            Assert.Equal(1, write.ReturnValue);
            Assert.Equal((uint)CMAXVarsT.CylinderTypeEnum.DSMI, Device(1100, 1));
            Assert.Equal((uint)CMAXVarsT.ValveTypeEnum.VPWPSPM5, Device(1120, 1));

            SetDevice(1190, 3, 32);
            SetDevice(1190, 11, 290);
            SetDevice(1190, 21, 0x2222);
            Send("ReadCompleteAutoHardwareConfigurationCommand");
            Assert.Equal(32, device.AutoHardwareIdentification.Cylinder.Diameter.Value, 6);
            Assert.Equal(290, device.AutoHardwareIdentification.Sensor.Length.Value, 6);
            Assert.Equal(0x2222u, device.AutoHardwareIdentification.Valve.SerialNumber.Value);
        }

        [Fact]
        public void TheIdentificationIsResetAndTheMovementTestSkipped()
        {
            SetDevice(1171, 1, 2);   // identified
            var reset = new CommandEventArgs(null);
            cmax.ServiceProvider.SendCommand("ResetIdentificationCommand", reset);
            Assert.Equal(true, reset.ReturnValue);
            Assert.Equal(0u, Device(1171, 1));

            Send("SkipMovementTestCommand");
            Assert.Equal(0x10u, Device(1192, 7));
        }

        [Fact]
        public void AFailedIdentificationResetLeavesCommissioningModeAndResumesThePolling()
        {
            Cmax.PnuValues.Remove(CpxTerminal.PnuKey(1, 1171, 1));   // the module refuses the reset
            var reset = new CommandEventArgs(null);
            cmax.ServiceProvider.SendCommand("ResetIdentificationCommand", reset);
            Assert.Equal(false, reset.ReturnValue);
            Assert.False(((DrivesCommManager)cmax.PlugIn.CommManager).CyclicAsyncCallsSuspended);
            Assert.Equal(0, cmax.Params.Runtime.DeviceStatus.OutputData.Byte1.Value.Value & 0xC0);   // mode of operation: record selection
        }

        [Fact]
        public void TheOptimisationReadsAndWritesTheControllerAndTheRecord()
        {
            var x = cmax.Params.CMAX.Axis[0];
            var optimize = cmax.Params.Runtime.OptimizeData;
            int amplification = x.SystemOfMeasurement.Amplification.Factor.DeviceFactor.Value, mass = x.SystemOfMeasurement.Mass.Factor.DeviceFactor.Value;
            SetDevice(1150, 1, (uint)(2 * amplification));
            Send("InitializePositionControllerOptimizeDataCommand");
            Assert.Equal(2, optimize.PositionController.GainFactor.Value, 6);
            optimize.PositionController.GainFactor.Value = 3;
            Send("OptimizePositionGainFactorCommand");
            Assert.Equal((uint)(3 * amplification), Device(1150, 1));

            // the record optimised: record 2 (index 1)
            SetDevice(410, 2, (uint)(4 * mass));
            optimize.PositionData.PositionTableIndex.Value = 1;
            Send("ReadOptimizeRecordCommand", 1);
            Assert.Equal(4, optimize.PositionData.PositionTableEntry.AuxiliaryMass.Value, 6);
        }

        [Fact]
        public void TheVariableTableWritesAndReadsTheParametersItNames()
        {
            var table = cmax.Params.CMAX.VariableTable;
            table[0].PNU.Value = 1132;
            table[0].Index.Value = 1;
            table[0].PNUWriteValue.Value = "000001F4";
            table[1].PNU.Value = 404;
            table[1].Index.Value = 2;
            SetDevice(404, 2, 0x2A);
            Send("WriteVariablesCommand");
            Assert.Equal(0x1F4u, Device(1132, 1));
            Assert.Equal(0x2Au, Device(404, 2));
            Assert.Equal("000001F4", table[0].PNUReadValue.Value);
            Assert.Equal("0000002A", table[1].PNUReadValue.Value);
            Assert.Equal(string.Empty, table[1].PNUWriteValue.Value);   // a row without a value to write is only read
        }
    }
}
