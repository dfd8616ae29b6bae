using System.Collections.Generic;
using System.IO;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types;

namespace TornetorCmax.Tests
{
    /// <summary>The trace configuration file (TraceConfigurationManager) the plug-in downloads to the module and loads back.</summary>
    public class TraceConfigurationTests
    {
        [Fact]
        public void AVersion4ConfigurationIsLoadedBackAsSaved()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var cmax = new OpenedCmax())
                {
                    cmax.Params.Runtime.DeviceSupports.MaxTraceVersion.Value = 4;
                    var trace = cmax.Params.CMAX.Axis[0].TraceConfiguration;
                    trace.Autostart.Value = CMAXVarsT.TraceAutostartEnum.AutostartAtTurnOn;
                    var checkedIds = new List<int>();
                    foreach (CMAXVarsT.ITraceVariableT variable in trace.TraceVariableList)
                    {
                        variable.IsChecked.Value = variable.Id.Value == 2 || variable.Id.Value == 3;
                        if (variable.IsChecked.Value) checkedIds.Add(variable.Id.Value);
                    }
                    Assert.Equal(2, checkedIds.Count);
                    TraceConfigurationManager.SaveTraceConfiguration(cmax.Params, 0, file);

                    // version 4; the module reads the variables' count after the down sampling (byte 17)
                    byte[] saved = File.ReadAllBytes(file);
                    Assert.Equal(4, saved[0]);
                    Assert.Equal(2, saved[17]);

                    trace.Autostart.Value = CMAXVarsT.TraceAutostartEnum.NoAutostart;
                    foreach (CMAXVarsT.ITraceVariableT variable in trace.TraceVariableList) variable.IsChecked.Value = false;
                    TraceConfigurationManager.LoadTraceConfiguration(cmax.Params, 0, file);
                    Assert.Equal(CMAXVarsT.TraceAutostartEnum.AutostartAtTurnOn, trace.Autostart.Value);
                    var loadedIds = new List<int>();
                    foreach (CMAXVarsT.ITraceVariableT variable in trace.TraceVariableList)
                    {
                        if (variable.IsChecked.Value) loadedIds.Add(variable.Id.Value);
                    }
                    Assert.Equal(checkedIds, loadedIds);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AStatusSignalsValueIsReadMostSignificantByteFirst()
        {
            // the status signals' type (muint32), as the module sends it: Motorola (big-endian) order
            var reader = new BigEndianBinaryReader(new MemoryStream(new byte[] { 0, 0, 1, 2 }));
            Assert.Equal(258.0, TraceVariableType.GetTraceVariableTypeByTypeName("muint32").ReadValue(reader));
        }
    }
}
