using System;
using System.Collections.Generic;
using CpxTerminalStandIn;
using Xunit;
using Zallevia.CPX.CI;

namespace Cpx.Tests
{
    /// <summary>001's command classes end to end over UDP against the terminal stand-in.</summary>
    [Collection(TerminalCollection.Name)]
    public class CIConnectionTests
    {
        [Fact]
        public void LogsOnReadsFirmwareAndResetsTheTerminal()
        {
            using (var s = new TerminalSession())
            {
                string console;
                Assert.True(s.Connection.Logon(out console, 3, 10));
                Assert.Equal("CPX-StandIn Terminal CI consoleModules: 6", console);

                CIFirmwareVersion fw;
                Assert.True(s.Connection.GetFirmwareVersion(out fw));
                Assert.Equal("R25", fw.CBUSRevision);
                Assert.Equal("V3.1", fw.OSVersion);
                Assert.Equal("CPX-StandIn Terminal", fw.Name);

                // the terminal reboots without answering; the timeout is swallowed
                s.Connection.CPXReset();
                Assert.Equal(1, s.Terminal.ResetCount);
            }
        }

        [Fact]
        public void ListsModulesAndReadsTheirInfoSerialRevisionAndChannelValues()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                List<CIModuleInfo> infos;
                Assert.True(c.GetModuleInfos(0, out infos));
                Assert.Equal(new[] { "FB13", "8DE", "8DA", "4AE", "CPI", "2CI2DO" }, infos.ConvertAll(i => i.ShortText));
                Assert.Equal(48, infos[3].Code);
                Assert.Equal(2, infos[3].Subcode);

                CIChannel input;
                Assert.True(c.GetModuleInputInfo(3, out input));
                Assert.Equal(4, input.Count);
                Assert.Equal(16, input.Width);

                byte[] serial;
                Assert.True(c.GetModuleSerial(2, out serial));
                Assert.Equal(new byte[] { 0x12, 0x20, 0x30, 0x42 }, serial);
                int revision;
                Assert.True(c.GetModuleRevision(2, out revision));
                Assert.Equal(12, revision);

                // output 3 of the 8DA is wired to input 3 of the 8DE
                s.Terminal.SetPlcOutput(2, 3, 1);
                ulong value;
                Assert.True(c.GetOutputChannelValue(2, 3, out value));
                Assert.Equal(1ul, value);
                Assert.True(c.GetInputChannelValue(1, 3, out value));
                Assert.Equal(1ul, value);
                Assert.True(c.GetInputChannelValue(3, 1, out value));
                Assert.Equal(40000ul, value);

                // a module the terminal does not have
                CIModuleInfo none;
                Assert.False(c.GetModuleInfo(9, out none));
            }
        }

        [Fact]
        public void ReadsAndWritesGlobalSystemAndModuleParameters()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                Assert.True(c.SetGlobalParameterValue(1, 200));
                Assert.True(c.SetGlobalParameterValue(0, 2, true));
                byte b;
                Assert.True(c.GetGlobalParameterValue(1, out b));
                Assert.Equal(200, b);
                bool bit;
                Assert.True(c.GetGlobalParameterValue(0, 2, out bit));
                Assert.True(bit);
                // configuration status marks the bits that differ from the factory values
                Assert.True(c.GetGlobalConfigurationDataValue(0, out b));
                Assert.Equal(4, b);

                int count;
                Assert.True(c.GetGlobalConfigurationParameterCount(out count));
                Assert.Equal(2, count);
                CIGlobalParameterDescription global;
                Assert.True(c.GetGlobalConfigurationParameterDescription(1, out global));
                ulong value;
                Assert.True(c.GetGlobalConfigurationParameterValue(global, out value));
                Assert.Equal(200ul & 0xF, value);

                CIGlobalParameterDescription sys;
                Assert.True(c.GetSystemParameterDescription(2, out sys));
                Assert.Equal(16, sys.BitLength);
                Assert.True(c.SetSystemParameterValue(sys, 54321));
                Assert.True(c.GetSystemParameterValue(sys, out value));
                Assert.Equal(54321ul, value);

                Assert.True(c.GetModuleParameterCount(2, out count));
                Assert.Equal(2, count);
                CIModuleParameterDescription desc;
                Assert.True(c.GetModuleParameterDescription(2, 1, out desc));
                Assert.Equal(51, desc.TextNumber);
                Assert.True(c.SetModuleParameterValue(desc, 0x1234));
                Assert.True(c.GetModuleParameterValue(desc, out value));
                Assert.Equal(0x1234ul, value);
                // the raw parameter block holds the same value, low byte first
                Assert.True(c.GetModuleRawParameterValue(2, 1, out b));
                Assert.Equal(0x34, b);
                Assert.True(c.SetModuleRawParameterValue(2, 0, 0, true));
                Assert.True(c.GetModuleRawParameterValue(2, 0, 0, out bit));
                Assert.True(bit);

                Assert.True(c.GetModuleParameterReadOnlyCount(3, out count));
                Assert.Equal(1, count);
                Assert.True(c.GetModuleParameterReadOnlyDescription(3, 0, out desc));
                Assert.True(c.GetModuleParameterReadOnlyValue(desc, out value));
                Assert.Equal(12ul, value);

                // a value wider than the field is cut to the field's bits before it is sent
                Assert.True(c.SetModuleParameterValue(3, 0, 0, 4, 0x1F));
                Assert.True(c.GetModuleParameterValue(3, 0, 0, 4, out value));
                Assert.Equal(0xFul, value);
            }
        }

        [Fact]
        public void ReadsSystemModuleAndChannelDiagnosis()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                SystemDiagnosis sd;
                Assert.True(c.GetSystemDiagnosis(out sd));
                Assert.False(sd.HasDiagnosis);
                ModuleDiagnosis md;
                Assert.True(c.GetModuleDiagnosis(1, out md));
                Assert.Equal(ModuleError.NoError, md.Error);

                s.Terminal.SetChannelError(1, true, 3, 2);
                Assert.True(c.GetSystemDiagnosis(out sd));
                Assert.True(sd.HasDiagnosis);
                Assert.Equal(1, sd.ModuleNumber);
                Assert.True(sd.Status.Input);
                Assert.Equal(2, sd.ErrorNumber);
                Assert.True(c.GetModuleDiagnosis(1, out md));
                Assert.Equal(new ModuleDiagnosis((2 << 6) | 3, 2), md);
                int error;
                Assert.True(c.GetInputChannelDiagnosis(1, 3, out error));
                Assert.Equal(2, error);

                s.Terminal.SetModuleError(2, 130);
                Assert.True(c.GetModuleDiagnosis(2, out md));
                Assert.Equal(ModuleError.Module, md.Error);
                Assert.Equal(130, md.ErrorNumber);
            }
        }

        [Fact]
        public void ForcesInputsAndOutputs()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                Assert.True(c.SetForceMode(CIForceMode.enabled));
                CIForceMode mode;
                Assert.True(c.GetForceMode(out mode));
                Assert.Equal(CIForceMode.enabled, mode);

                Assert.False(c.IsOutputChannelForced(2, 5));
                Assert.True(c.SetOutputChannelForceValue(2, 5, 1, 1));
                Assert.True(c.IsOutputChannelForced(2, 5));
                ulong value;
                Assert.True(c.GetOutputChannelValue(2, 5, out value));
                Assert.Equal(1ul, value);

                // a 32-bit counter input is forced with two 16-bit words
                Assert.True(c.SetInputChannelForceValue(5, 1, 32, 0x12345678));
                Assert.True(c.GetInputChannelValue(5, 1, out value));
                Assert.Equal(0x12345678ul, value);

                Assert.True(c.SetOutputChannelForceDisable(2, 5));
                Assert.False(c.IsOutputChannelForced(2, 5));
                Assert.True(c.ClearForceValuesGlobal());
                Assert.False(c.IsInputChannelForced(5, 1));
                // a value wider than the channel is refused
                Assert.False(c.SetOutputChannelForceValue(2, 5, 8, 3));
            }
        }

        [Fact]
        public void FailSafeAndIdleValuesDriveTheOutputs()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                Assert.True(c.SetFailSafeMode(CIFailSafeMode.FailSafe));
                Assert.True(c.SetOutputChannelFailSafeModeValue(2, 0, 1));
                ulong value;
                bool disabled;
                Assert.True(c.GetOutputChannelFailSafeModeValue(2, 0, out value, out disabled));
                Assert.Equal(1ul, value);
                Assert.False(disabled);

                s.Terminal.SetState(TerminalState.FailSafe);
                Assert.True(c.GetOutputChannelValue(2, 0, out value));
                Assert.Equal(1ul, value);

                Assert.True(c.SetOutputChannelFailSafeModeDisable(2, 0));
                Assert.True(c.GetOutputChannelFailSafeModeValue(2, 0, out value, out disabled));
                Assert.True(disabled);

                Assert.True(c.SetIdleMode(CIIdleMode.IdleMode));
                Assert.True(c.SetOutputChannelIdleModeValue(2, 7, 1));
                s.Terminal.SetState(TerminalState.Idle);
                Assert.True(c.GetOutputChannelValue(2, 7, out value));
                Assert.Equal(1ul, value);
                Assert.True(c.ClearIdleModeValuesModule(2));
                Assert.True(c.GetOutputChannelIdleModeValue(2, 7, out value, out disabled));
                Assert.True(disabled);
                CIIdleMode idle;
                Assert.True(c.GetIdleMode(out idle));
                Assert.Equal(CIIdleMode.IdleMode, idle);
            }
        }

        [Fact]
        public void ConfiguresReadsAndClearsTheTraceAndReadsCounters()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                var block = new byte[] { 0, 0, 0, 0, 1, 7, 8, 9 };
                Assert.True(c.SetTraceParameterBlock(block));
                byte[] read;
                Assert.True(c.GetTraceParameterBlock(out read));
                Assert.Equal(block, read);

                s.Terminal.SetModuleError(2, 21);
                s.Terminal.SetChannelError(1, true, 4, 2);
                int count;
                Assert.True(c.GetTraceEntryCount(out count));
                Assert.Equal(3, count);
                byte[] entry;
                Assert.True(c.GetTraceEntry(0, out entry));
                CITraceEntryGlobal global;
                Assert.True(CITools.TryParseTraceEntryGlobal(entry, out global));
                Assert.True(global.SystemStart);
                Assert.True(global.FirstAfterPowerOn);
                Assert.True(c.GetTraceEntry(1, out entry));
                CITraceEntryModule module;
                Assert.True(CITools.TryParseTraceEntryModule(entry, out module));
                Assert.Equal(2, module.ModuleNumber);
                Assert.Equal(21, module.ErrorNumber);
                Assert.True(c.GetTraceEntry(2, out entry));
                CITraceEntryChannel channel;
                Assert.False(CITools.TryParseTraceEntryModule(entry, out module));
                Assert.True(CITools.TryParseTraceEntryChannel(entry, out channel));
                Assert.Equal(CIChannelType.E, channel.ChannelType);
                Assert.Equal(4, channel.ChannelNumber);

                CITraceStatus status;
                Assert.True(c.GetTraceStatus(out status));
                Assert.False(status.TableOverflow);
                Assert.True(c.TraceClear());
                Assert.True(c.GetTraceEntryCount(out count));
                Assert.Equal(0, count);
                TimeSpan uptime;
                Assert.True(c.GetSystemUptime(out uptime));

                // each rising edge of an output counts
                s.Terminal.SetPlcOutput(2, 1, 1);
                s.Terminal.SetPlcOutput(2, 1, 0);
                s.Terminal.SetPlcOutput(2, 1, 1);
                Assert.True(c.GetConditionCounterCount(2, out count));
                Assert.Equal(8, count);
                ulong counted;
                Assert.True(c.GetConditionCounterChannelValue(2, 1, out counted));
                Assert.Equal(2ul, counted);
                Assert.False(c.GetConditionCounterChannelValue(3, 0, out counted));
            }
        }

        [Fact]
        public void ServicesCpInterfaceAnd2CI2DOModules()
        {
            using (var s = new TerminalSession())
            {
                var c = s.Connection;
                CICPModuleData[] data;
                Assert.True(c.GetWholeCPIModuleData(4, out data));
                Assert.Equal(0u, data[0].TypeCode);

                Assert.True(c.CPITeach(4));
                Assert.True(c.GetWholeCPIModuleData(4, out data));
                Assert.Equal(3u, data[0].TypeCode);
                Assert.Equal(0x123u, data[0].SN);
                Assert.Equal(2u, data[0].OutputBytes);
                Assert.Equal(0x5502u, data[1].ZalleviaSN);

                Assert.True(c.SetCPITestmode(4, true));
                Assert.True(s.Terminal.Modules[4].CpTestMode);
                Assert.True(c.SetCPMessageID(4, 9, 0xABC));
                Assert.Equal(0xABCu, s.Terminal.Modules[4].CpMessageIds['B']);
                Assert.True(c.CPWriteEEPROM(4, 17, 0x1FF));
                Assert.Equal(0xFF, s.Terminal.Modules[4].CpEeprom[17]);

                Assert.True(c.Set2CI2DOObject(5, 1, 10, BitConverter.GetBytes(0xCAFEu)));
                byte[] obj;
                Assert.True(c.Get2CI2DOObject(5, 1, 10, out obj));
                Assert.Equal(0xCAFEu, BitConverter.ToUInt32(obj, 0));
                // a module without these services
                Assert.False(c.Get2CI2DOObject(2, 0, 0, out obj));
            }
        }

        [Fact]
        public void ReportsCommandsAndRaisesTimeoutWhenNoTerminalAnswers()
        {
            var sent = new List<string>();
            using (var s = new TerminalSession())
            {
                s.Connection.CommandSent += (o, e) => sent.Add(e.Command + "->" + e.Answer);
                int count;
                Assert.True(s.Connection.GetModuleCount(out count));
                Assert.Equal(new[] { "DM->6" }, sent);
            }
            var orphan = new UdpCIConnection(TerminalSession.Address);
            int n;
            Assert.Throws<CITimeoutException>(() => orphan.GetModuleCount(out n));
        }

        [Fact]
        public void AFailedForceQueryReportsNoForce()
        {
            var c = new ScriptedConnection(cmd => null);
            Assert.False(c.IsOutputChannelForced(2, 5));
            Assert.False(c.IsInputChannelForced(5, 1));
        }

        [Fact]
        public void AShortTraceDataReplyFailsTheBlockRead()
        {
            var c = new ScriptedConnection(cmd => cmd == "TD" ? "7=8" : "1");
            byte[] block;
            Assert.False(c.GetTraceParameterBlock(out block));
        }

        /// <summary>Answers each command with the given reply; a null reply is a failed send.</summary>
        private sealed class ScriptedConnection : ICIConnection
        {
            private readonly Func<string, string> reply;
            public ScriptedConnection(Func<string, string> reply) { this.reply = reply; }
            public event CommandSentEventHandler CommandSent { add { } remove { } }

            public bool Send(string command, out string result)
            {
                result = reply(command);
                if (result != null) return true;
                result = string.Empty;
                return false;
            }
        }
    }
}
