using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.CPX.CodesysInterop.Serialization;
using Zallevia.CPX.Control;

namespace Cpx.Tests
{
    public class CodesysSerializationTests
    {
        static List<CpxCodesysDeserializationParameter> AsStored(IEnumerable<CpxCodesysSerializationParameter> list)
        {
            return list.Select(p => new CpxCodesysDeserializationParameter(p.ParameterId, p.Value)).ToList();
        }

        [Fact]
        public void SerializesAModuleForCodesysAndRebuildsIt()
        {
            var system = StandInCatalog.CreateSystem();
            var factory = new ModuleInstanceFactory(system);
            var dout = factory.CreateInstance(factory.Find(38, 0));
            dout.Parameters[1].Value = 5000;
            dout.Serial = "12203042";
            dout.ChannelSettings.ForceOChannels[2].IsActive = true;
            dout.ChannelSettings.ForceOChannels[2].Value = 1;
            dout.ChannelSettings.FailSafeOChannels[7].Value = 1;

            var helper = new CpxCodesysSerializationHelper();
            var parameters = helper.GetModuleParameters(dout);
            var processData = helper.GetModuleProcessData(dout);

            // download commands: one CI command per parameter, module index left to the PLC
            Assert.Equal(new[] { "'PI%i.0.0.1=0'", "'PI%i.1.0.16=5000'" },
                parameters.Where(p => p.ParameterId >= 20000 && p.ParameterId < 21000).Select(p => p.Value));
            // signature: output count 8 and width 1, code 38, subcode 0
            ulong signature = (8ul << 40) | (1ul << 32) | (38ul << 16);
            Assert.Equal(signature.ToString(), processData.Single(p => p.ParameterId == 19000).Value);
            var output = processData.Single(p => p.ParameterId == 1500);
            Assert.Equal("localTypes:TBitFieldUSINT8", output.IecType);
            Assert.Equal(ChannelType.Output, output.ChannelType);

            var restored = new CpxCodesysDeserializationHelper(system).GetModule("CPXM_" + signature, AsStored(parameters.Concat(processData)));
            Assert.Equal(5000, restored.Parameters[1].Value);
            Assert.Equal("12203042", restored.Serial);
            Assert.True(restored.ChannelSettings.ForceOChannels[2].IsActive);
            Assert.Equal(1ul, restored.ChannelSettings.ForceOChannels[2].Value);
            Assert.Equal(1ul, restored.ChannelSettings.FailSafeOChannels[7].Value);
        }

        [Fact]
        public void CarriesCpModulesAndCounterObjectsAndAnalogueChannels()
        {
            var system = StandInCatalog.CreateSystem();
            var factory = new ModuleInstanceFactory(system);
            var helper = new CpxCodesysSerializationHelper();
            var loader = new CpxCodesysDeserializationHelper(system);

            var cpi = (ModuleInstanceCPI)factory.CreateInstance(factory.Find(195, 0));
            cpi.SetCPModule(system.IniParser.CPIModules.Single(m => m.Id == 7), 1, 2);
            var stored = AsStored(helper.GetModuleParameters(cpi).Concat(helper.GetModuleProcessData(cpi)));
            var cpiBack = (ModuleInstanceCPI)loader.GetModule("CPXM_" + ((195 << 16)), stored);
            Assert.Equal(7, cpiBack.GetCPModule(1, 2).Id);
            Assert.Equal(0, cpiBack.GetCPModule(1, 3).Id);

            var counter = (ModuleInstance2CI2DO)factory.CreateInstance(factory.Find(90, 3));
            counter.ObjectsAll[0].Data = BitConverter.GetBytes(1000);
            var counterParameters = helper.GetModuleParameters(counter);
            Assert.Contains("'BT2=%i,SO0,10=3E8'", counterParameters.Select(p => p.Value));
            Assert.Equal("'232,3,0,0'", counterParameters.Single(p => p.ParameterId == 10000).Value);
            var counterBack = (ModuleInstance2CI2DO)loader.GetModule("CPXM_" + ((90 << 16) | 3),
                AsStored(counterParameters.Concat(helper.GetModuleProcessData(counter))));
            Assert.Equal(1000, BitConverter.ToInt32(counterBack.ObjectsAll[0].Data, 0));

            // 16-bit channels give one typed entry per channel; a module without catalog class is no analogue module
            var ai = factory.CreateInstance(factory.Find(48, 2));
            ai.ChannelIndex = 1;
            Assert.Equal(Enumerable.Repeat("localTypes:TBitFieldUINT16", 4),
                helper.GetModuleProcessData(ai).Where(p => p.ChannelType == ChannelType.Input).Select(p => p.IecType));
        }

        [Fact]
        public void SerializesSystemSettingsAsCommandsAndRebuildsThem()
        {
            var system = StandInCatalog.CreateSystem();
            var settings = new SystemSettings(system.IniParser, new ModuleInstanceFactory(system).Find(206, 1));
            settings.SystemParameters[1].Value = 300;
            settings.TraceParameters[1].Value = 1;

            var parameters = new CpxCodesysSerializationHelper().GetSystemParameters(settings);
            Assert.Equal(new[] { "'PS0.0.2=0'", "'PS1.0.16=300'", "'TM=0'", "'TT=1'", "'TD=0,0,0'" },
                parameters.Where(p => p.ParameterId >= 20000).Select(p => p.Value));

            var back = new CpxCodesysDeserializationHelper(system).GetSystemSettings("CPXS_" + ((206 << 16) | 1), AsStored(parameters));
            Assert.Equal(300, back.SystemParameters[1].Value);
            Assert.Equal(1, back.TraceParameters[1].Value);
            Assert.Equal("FB13", back.CBusMaster.Type["gb"]);
        }
    }
}
