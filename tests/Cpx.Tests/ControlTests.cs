using System.Collections.Generic;
using System.Linq;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.CPX.CI;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.ViewModel;

namespace Cpx.Tests
{
    /// <summary>The model under the 003 views joined to the terminal stand-in through the Communicator.</summary>
    [Collection(TerminalCollection.Name)]
    public class ControlTests
    {
        static CPXSystem Scan(TerminalSession s, out Communicator communicator)
        {
            var system = StandInCatalog.CreateSystem();
            communicator = new Communicator(system.IniParser, s.Connection);
            Assert.True(communicator.ScanCPXSystem(system, true));
            return system;
        }

        [Fact]
        public void ScansTheTerminalIntoTheSystemViewAndShowsDiagnosis()
        {
            using (var s = new TerminalSession())
            {
                Communicator c;
                var system = Scan(s, out c);
                Assert.Equal(new[] { "FB13", "8DE", "8DA", "4AE", "CPI", "2CI2DO" }, system.Modules.Select(m => m.Type));
                Assert.Equal("12203042", system.Modules[2].Serial);
                Assert.Equal("12", system.Modules[2].Revision);
                // the 4AE runs with its 16-bit channel layout, as the terminal reports
                Assert.Equal(1, system.Modules[3].ChannelIndex);
                Assert.Equal(16, system.Modules[3].ChannelSettings.ForceIChannels[0].Size);
                Assert.IsType<ModuleInstanceCPI>(system.Modules[4]);
                Assert.Equal("FB13", system.SystemSettings.CBusMaster.Type["gb"]);

                s.Terminal.SetChannelError(1, true, 3, 2);
                s.Terminal.SetModuleError(2, 21);
                Assert.True(c.UpdateDiagnosis(system));
                Assert.Equal(ModuleError.Input, system.Modules[1].Diagnosis.Error);
                Assert.Equal(2, system.Modules[1].ChannelSettings.ForceIChannels[3].Diagnosis);
                Assert.Equal(21, system.Modules[2].Diagnosis.ErrorNumber);

                // a module the catalog does not know stops the scan with a message
                var messages = new List<string>();
                var empty = new CPXSystem(new Zallevia.CPX.IniParser.CPXIniParser(new System.IO.MemoryStream(System.Text.Encoding.ASCII.GetBytes("[Catalog]\nVersion=1\n")), false));
                var c2 = new Communicator(empty.IniParser, s.Connection);
                c2.ErrorMessageEvent += messages.Add;
                Assert.False(c2.ScanCPXSystem(empty));
                Assert.Empty(empty.Modules);
                Assert.Equal("Module 0 (code 206, subcode 1) is not in the catalog.", messages.Single());
            }
        }

        [Fact]
        public void WritesAndReadsModuleParametersSystemSettingsAndModuleServices()
        {
            using (var s = new TerminalSession())
            {
                Communicator c;
                var system = Scan(s, out c);
                var dout = system.Modules[2];
                dout.Parameters[1].Value = 5000;
                Assert.True(c.WriteModuleParameters(2, dout));
                Assert.Equal(new byte[] { 0, 0x88, 0x13 }, s.Terminal.Modules[2].ParameterBytes.Take(3));
                dout.Parameters[1].Value = 0;
                Assert.True(c.ReadModuleParameters(2, dout));
                Assert.Equal(5000, dout.Parameters[1].Value);
                Assert.Equal(12, system.Modules[3].ReadOnlyParameters[0].Value);

                var settings = system.SystemSettings;
                settings.SystemParameters[1].Value = 300;
                settings.TraceParameters[1].Value = 1;
                Assert.True(c.WriteSystemSettings(settings));
                Assert.Equal(1, s.Terminal.TraceTrigger);
                settings.SystemParameters[1].Value = 0;
                Assert.True(c.ReadSystemSettings(settings));
                Assert.Equal(300, settings.SystemParameters[1].Value);

                // CP modules behind the CP interface after teaching, objects of the counter module
                Assert.True(s.Connection.CPITeach(4));
                var cpi = (ModuleInstanceCPI)system.Modules[4];
                Assert.True(c.ScanCIModules(4, cpi));
                Assert.Equal("CP-E16", cpi.GetCPModule(0, 0).Text["gb"]);
                Assert.Equal("CP-A08", cpi.GetCPModule(0, 1).Text["gb"]);
                Assert.Equal(0, cpi.GetCPModule(3, 3).Id);

                var counter = (ModuleInstance2CI2DO)system.Modules[5];
                counter.ObjectsAll[0].Data = System.BitConverter.GetBytes(1000);
                Assert.True(c.WriteModuleParameters(5, counter));
                counter.ObjectsAll[0].Data = new byte[4];
                Assert.True(c.ScanCIModules(5, counter));
                Assert.Equal(1000, System.BitConverter.ToInt32(counter.ObjectsAll[0].Data, 0));
            }
        }

        [Fact]
        public void ForcesFailSafeIdleAndCountersThroughTheModuleControl()
        {
            using (var s = new TerminalSession())
            {
                Communicator c;
                var system = Scan(s, out c);
                var control = new ModuleControlViewModel(c, system);
                Assert.False(control.WriteForceCommand.CanExecute(null));
                system.SelectedModule = system.Modules[2];

                var o5 = system.Modules[2].ChannelSettings.ForceOChannels[5];
                o5.IsActive = true;
                o5.Value = 1;
                control.WriteForceCommand.Execute(null);
                Assert.Equal(1ul, s.Terminal.Modules[2].LastOutputs[5]);
                // the forced output is wired back to input 5 of the 8DE
                ulong input;
                Assert.True(s.Connection.GetInputChannelValue(1, 5, out input));
                Assert.Equal(1ul, input);

                var fs = system.Modules[2].ChannelSettings.FailSafeOChannels[0];
                fs.IsActive = true;
                fs.Value = 1;
                control.WriteFailSafeCommand.Execute(null);
                Assert.Equal(1ul, s.Terminal.Modules[2].FailSafeValues[0]);
                control.WriteIdleCommand.Execute(null);
                Assert.Null(s.Terminal.Modules[2].IdleValues[0]);

                s.Terminal.SetPlcOutput(2, 0, 1);
                o5.IsActive = false;
                fs.IsActive = false;
                Assert.True(control.Read());
                Assert.True(o5.IsActive);
                Assert.True(fs.IsActive);
                Assert.Equal(8, system.Modules[2].ConditionCounters.Count);
                Assert.Equal(1ul, system.Modules[2].ConditionCounters[5]);
            }
        }

        [Fact]
        public void ReadsAndClearsTheTraceAndSendsTerminalCommands()
        {
            using (var s = new TerminalSession())
            {
                Communicator c;
                var system = Scan(s, out c);
                s.Terminal.SetChannelError(1, true, 3, 2);
                var trace = new TraceViewModel(c);
                trace.AutoRefresh = true;
                Assert.Equal(2, trace.Entries.Count);
                Assert.Equal("System start", trace.Entries[0].Message);
                Assert.Equal("I3", trace.Entries[1].Channel);
                Assert.Equal("Short circuit", trace.Entries[1].Message);
                trace.ClearCommand.Execute(null);
                Assert.Empty(trace.Entries);

                var terminal = new CITerminalViewModel(s.Connection) { Input = "DM" };
                terminal.SendCommand.Execute(null);
                Assert.Equal("DM -> 6", terminal.Log.Single());
                Assert.Equal("", terminal.Input);
            }
        }
    }
}
