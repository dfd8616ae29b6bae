using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using Zallevia.Plugin.CPX_AP.Export;
using Zallevia.Plugin.CPX_AP.FirmwareLibrary.Wrapper;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;

namespace CpxAp.Tests
{
    public class RockwellExportTests
    {
        [Fact]
        public void TheNativeExportWritesTheModulesWithTheDataTheCallbacksReturn()
        {
            var apdd = Encoding.ASCII.GetBytes("{\"Parameters\":[{\"ParameterId\": 20022}]}");
            var name = Marshal.StringToHGlobalAnsi("Terminal_1");
            try
            {
                var callbacks = new PluginCallbacks
                {
                    ApddRawDataCallback = (ushort moduleCode, IntPtr data, ref ushort length) =>
                    {
                        Marshal.Copy(apdd, 0, data, apdd.Length);
                        length = (ushort)apdd.Length;
                    },
                    ParameterValueCallback = (ushort apAddress, ushort id, ushort instance, IntPtr data, ushort size, ref ushort length) =>
                    {
                        Marshal.Copy(new byte[] { 0x2A, (byte)apAddress }, 0, data, 2);
                        length = 2;
                        return ModuleResult.ModuleResultSuccess;
                    },
                    LoggingCallback = (level, message) => { }
                };
                var modules = new[]
                {
                    new ApModuleIdentification { ModuleCode = 8201, OrderCode = "CPX-AP-I-EP-M12", InputSize = 2 },
                    new ApModuleIdentification { ModuleCode = 8202, OrderCode = "CPX-AP-I-8DI-M8-3P", InputSize = 1 }
                };
                var stream = new MemoryStream();

                var result = new RockwellExportWrapperFactory().GetWrapper()
                    .RunRockwellExport(new RockwellExportOptions { Name = name }, modules, callbacks, stream);

                Assert.Equal(RockwellExportTypes.RockwellExportSuccessful, result);
                var l5x = Encoding.ASCII.GetString(stream.ToArray());
                Assert.Contains("TargetName=\"Terminal_1\"", l5x);
                Assert.Contains("OrderCode=\"CPX-AP-I-8DI-M8-3P\"", l5x);
                Assert.Contains("<Parameter Id=\"20022\" Instance=\"0\" Result=\"0\" Data=\"2A02\" />", l5x);
                Assert.Contains("\r\n", l5x);
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
        }

        [Fact]
        public void TheExportOptionsMakeTheNameFitTheRockwellRules()
        {
            Assert.Equal("CPX_AP_Terminal_1", new RockwellOptions("CPX-AP Terminal 1").Name);
            Assert.Equal("_123", new RockwellOptions("123").Name);
            Assert.Equal("RockwellExport", new RockwellOptions("ab ").Name);
            Assert.Equal("RockwellExport", new RockwellOptions(null).Name);

            var options = new RockwellOptions("Terminal");
            Assert.Equal(RockwellDatatypesFixed.Segmentation, options.DataTypeFixed);
            Assert.Equal(16, options.InputAssemblySize);
            Assert.Equal(RockwellStatusAssembly.StaticAssemblyWithHealthword, options.StatusAssembly);

            options.Name = "a__b";
            Assert.False(options.IsNameValid());
        }
    }
}
