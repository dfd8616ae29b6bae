using System;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace TornetorCmax.Tests
{
    /// <summary>
    /// The CMAX's project data offline: an axis's mass info (CMAXVarsT), the position table (PositionTableParameterManager)
    /// and the acknowledgment of the IO bytes (IOBytesParameterManager).
    /// </summary>
    public class AxisDataTests : IDisposable
    {
        private readonly OpenedCmax cmax = new OpenedCmax();

        public void Dispose()
        {
            cmax.Dispose();
        }

        [Fact]
        public void TheMassInfoOfAnAxisIsRatedAtItsOwnSupplyPressure()
        {
            var p = cmax.Params;
            p.Runtime.OnlineAxisIndex.Value = 0;
            var y = p.CMAX.Axis[1];
            // axis Y: a horizontal linear 32 mm cylinder at 8 bar; axis X at 4 bar
            y.SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric;
            y.Configuration.Cylinder.Diameter.Value = 32;
            y.ApplicationData.FittingPosition.Value = 0;
            y.ApplicationData.Defaults.WorkPieceMass.Value = 0;
            p.CMAX.Axis[0].ApplicationData.SupplyPressure.Value = 4;
            y.ApplicationData.SupplyPressure.Value = 8;
            // 50 kg, and 1 kg more as each mode's own mass: within the limits at 8 bar, far above them at 4 bar
            y.ApplicationData.MassWithoutWorkPiece.Value = 50;
            y.HomingData.DirectModeParameterControl.Value = -1L;
            y.HomingData.AuxiliaryMass.Value = 1;
            y.JogData.DirectModeParameterControl.Value = -1L;
            y.JogData.AuxiliaryMass.Value = 1;
            y.DirectData.ForceMode.DirectModeParameterControl.Value = -1L;
            y.DirectData.ForceMode.AuxiliaryMass.Value = 1;
            y.DirectData.PositionMode.DirectModeParameterControl.Value = -1L;
            y.DirectData.PositionMode.AuxiliaryMass.Value = 1;
            y.PositionTable[0].AuxiliaryMass.Value = 1;
            y.PositionTable[0].IsDefaultMass.Value = false;

            var ok = CMAXVarsT.MassInfoEnum.Green;
            Assert.Equal(new[] { ok, ok, ok, ok, ok },
                         new[] { y.HomingData.MassInfo.Value, y.JogData.MassInfo.Value, y.DirectData.ForceMode.MassInfo.Value,
                                 y.DirectData.PositionMode.MassInfo.Value, y.PositionTable[0].MassInfo.Value });
        }

        [Fact]
        public void ARowInsertedIntoThePositionTableLeavesNoRowMarkedMoved()
        {
            var table = cmax.Params.CMAX.Axis[0].PositionTable;
            Assert.True(new PositionTableParameterManager(cmax.ServiceProvider, 0).InsertPositionTableItem(0));
            for (int i = 0; i < table.GetCount(); i++) Assert.False(table[i].Moved.Value, "row " + i);
        }

        [Fact]
        public void AnotherModeOfOperationThanTheRequestedIsNotAcknowledged()
        {
            var data = cmax.Params.Runtime.DeviceStatus;
            // enabled and not stopped, commissioning requested, direct mode reported
            data.OutputData.Byte1.Value.Value = IOBytesParameterManager.ENABLE | IOBytesParameterManager.STOP | 0x80;
            data.InputData.Byte1.Value.Value = IOBytesParameterManager.ENABLED | IOBytesParameterManager.OPEN | 0x40;
            Assert.Throws<CheckAcknowledgmentException>(() => new IOBytesParameterManager(cmax.ServiceProvider, 0).CheckAcknowledgments());
        }
    }
}
