// Stand-in for a CPX terminal (device): answers the plain-text CI commands from its own state.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CpxTerminalStandIn
{
    public enum TerminalState { Run, FailSafe, Idle }

    /// <summary>
    /// The terminal: modules, global/system parameters, force/fail-safe/idle settings and a trace table.
    /// Answer() takes one command (without transport framing) and returns the reply text, or null when
    /// the terminal does not answer (reset).
    /// </summary>
    public class CpxTerminal
    {
        public const int TraceCapacity = 40;
        public const string Error = "ERROR";

        readonly object sync = new object();
        readonly Stopwatch uptime = Stopwatch.StartNew();
        bool firstAfterPowerOn = true;
        string pendingBr2;
        uint objectTimeTag;

        public List<StandInModule> Modules { get; private set; }
        public string Name = "CPX-StandIn Terminal";
        public byte[] GlobalParameters = new byte[16];
        public byte[] FactoryGlobalParameters;
        public List<FieldSpec> GlobalConfigurationParameters = new List<FieldSpec>();
        public byte[] SystemParameters = new byte[8];
        public List<FieldSpec> SystemParameterFields = new List<FieldSpec>();
        public int ForceMode;
        public int FailSafeMode;
        public int IdleMode;
        public TerminalState State = TerminalState.Run;
        public List<byte[]> TraceEntries = new List<byte[]>();
        public bool TraceOverflow;
        public byte TraceModule;
        public byte TraceTrigger;
        public byte[] TraceData = new byte[3];
        public int ResetCount;

        public CpxTerminal(IEnumerable<StandInModule> modules)
        {
            Modules = modules.ToList();
            FactoryGlobalParameters = (byte[])GlobalParameters.Clone();
            AddGlobalTraceEntry(true, 0);
        }

        /// <summary>A small default terminal: bus node, 8 inputs wired to 8 outputs, analogue inputs, CPI and 2CI2DO module.</summary>
        public static CpxTerminal CreateDefault()
        {
            var node = new StandInModule(206, 1, "FB13", "Bus node PROFIBUS-DP", 0, 0, 0, 0);
            var di = new StandInModule(37, 0, "8DE", "Digital input module 8 inputs", 8, 1, 0, 0) { WiredFrom = 2 };
            di.Parameters.Add(new FieldSpec(40, 1, 0, 0, 2));   // input debounce time
            di.Parameters.Add(new FieldSpec(41, 1, 0, 2, 1));   // monitoring short circuit
            var dout = new StandInModule(38, 0, "8DA", "Digital output module 8 outputs", 0, 0, 8, 1) { HasConditionCounters = true };
            dout.Parameters.Add(new FieldSpec(50, 1, 0, 0, 1)); // monitoring load voltage
            dout.Parameters.Add(new FieldSpec(51, 2, 1, 0, 16)); // condition counter preset
            var ai = new StandInModule(48, 2, "4AE", "Analogue input module 4 inputs", 4, 16, 0, 0);
            ai.Parameters.Add(new FieldSpec(60, 3, 0, 0, 4));   // signal range
            ai.ReadOnlyParameters.Add(new FieldSpec(61, 3, 0, 0, 8));
            ai.ReadOnlyBytes[0] = 12;
            ai.Inputs[0] = 1000; ai.Inputs[1] = 40000;
            var cpi = new StandInModule(195, 0, "CPI", "CP interface", 16, 1, 16, 1) { IsCpi = true };
            cpi.ConnectedCpMembers.Add(new CpBusMember { TypeCode = 3, SerialNumber = 0x123, ZalleviaSerialNumber = 0x5501, InputBytes = 1, OutputBytes = 2 });
            cpi.ConnectedCpMembers.Add(new CpBusMember { TypeCode = 7, SerialNumber = 0x77, ZalleviaSerialNumber = 0x5502, InputBytes = 2, OutputBytes = 0 });
            var ci2do = new StandInModule(90, 3, "2CI2DO", "Counter module 2 counter inputs 2 outputs", 2, 32, 2, 1) { Is2CI2DO = true };
            var list = new List<StandInModule> { node, di, dout, ai, cpi, ci2do };
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Serial = new byte[] { (byte)(0x10 + i), 0x20, 0x30, (byte)(0x40 + i) };
                list[i].Revision = 10 + i;
            }
            var t = new CpxTerminal(list);
            t.GlobalConfigurationParameters.Add(new FieldSpec(1, 0, 0, 0, 8));
            t.GlobalConfigurationParameters.Add(new FieldSpec(2, 0, 1, 0, 4));
            t.SystemParameterFields.Add(new FieldSpec(10, 0, 0, 0, 2)); // fail safe
            t.SystemParameterFields.Add(new FieldSpec(11, 0, 0, 2, 1)); // force mode
            t.SystemParameterFields.Add(new FieldSpec(12, 0, 1, 0, 16)); // startup delay
            return t;
        }

        #region injection of process values and faults (what the field would do)

        public void SetPlcOutput(int module, int channel, ulong value)
        {
            lock (sync) { Modules[module].PlcOutputs[channel] = value; UpdateOutputs(); }
        }

        public void SetInput(int module, int channel, ulong value)
        {
            lock (sync) { Modules[module].Inputs[channel] = value; }
        }

        public void SetModuleError(int module, int errorNumber)
        {
            lock (sync)
            {
                Modules[module].ModuleErrorNumber = errorNumber;
                if (errorNumber != 0) AddTrace(module, new byte[] { ModuleCodeByte(module), (byte)module, 0x40, (byte)errorNumber, 0 });
            }
        }

        public void SetChannelError(int module, bool input, int channel, int errorNumber)
        {
            lock (sync)
            {
                (input ? Modules[module].InputErrors : Modules[module].OutputErrors)[channel] = errorNumber;
                if (errorNumber != 0)
                    AddTrace(module, new byte[] { ModuleCodeByte(module), (byte)module, (byte)((input ? 0x80 : 0) | (channel & 0x3F)), (byte)errorNumber, 0 });
            }
        }

        public void SetState(TerminalState state)
        {
            lock (sync) { State = state; UpdateOutputs(); }
        }

        #endregion

        /// <summary>Answers one command; null means: no answer (the terminal reboots).</summary>
        public string Answer(string command)
        {
            lock (sync)
            {
                try
                {
                    string reply = Dispatch(command);
                    UpdateOutputs();
                    return reply;
                }
                catch (Exception)
                {
                    return Error;
                }
            }
        }

        string Dispatch(string cmd)
        {
            if (cmd == "\x14") return string.Format("\r\n{0} CI console\r\nModules: {1}\r\n", Name, Modules.Count);
            if (cmd == "\x01sr0" || cmd == "\x01SR0") { Reset(); return null; }
            if (cmd == "DV") return string.Format("2,0x01A4,R25,V3.1 {0}", Name);
            if (cmd.StartsWith("DME")) { var m = Mod(cmd.Substring(3)); return Join(m.InputCount, m.InputWidth, m.InputFormat); }
            if (cmd.StartsWith("DMA")) { var m = Mod(cmd.Substring(3)); return Join(m.OutputCount, m.OutputWidth, m.OutputFormat); }
            if (cmd == "DM") return Modules.Count.ToString();
            if (cmd.StartsWith("DM")) { var m = Mod(cmd.Substring(2)); return string.Format("{0},{1},{2},{3}", m.Code, m.Subcode, m.ShortText, m.LongText); }
            if (cmd == "DS") return SystemDiagnosis();
            if (cmd.StartsWith("DSE")) { var n = Nums(cmd.Substring(3)); return Modules[n[0]].InputErrors[n[1]].ToString(); }
            if (cmd.StartsWith("DSA")) { var n = Nums(cmd.Substring(3)); return Modules[n[0]].OutputErrors[n[1]].ToString(); }
            if (cmd.StartsWith("DS")) return ModuleDiagnosis(int.Parse(cmd.Substring(2)));
            if (cmd.StartsWith("DE")) { var n = Nums(cmd.Substring(2)); return Words(InputValue(n[0], n[1]), Modules[n[0]].InputWidth); }
            if (cmd.StartsWith("DA")) { var n = Nums(cmd.Substring(2)); return Words(Modules[n[0]].LastOutputs[n[1]], Modules[n[0]].OutputWidth); }
            if (cmd.StartsWith("DO")) return Memory(int.Parse(cmd.Substring(2))).ToString();
            if (cmd.StartsWith("BT2=")) return Bt2(cmd.Substring(4));
            if (cmd == "BR2")
            {
                if (busyModule != null && busyModule.BusyPollsLeft > 0)
                {
                    busyModule.BusyPollsLeft--;
                    return string.Format("0,{0},B05", Modules.IndexOf(busyModule));
                }
                var r = pendingBr2 ?? "1,no request"; pendingBr2 = null; return r;
            }
            if (cmd.StartsWith("PG")) return ByteBlock(GlobalParameters, cmd.Substring(2), true);
            if (cmd.StartsWith("PK")) return ByteBlock(ConfigurationStatus(), cmd.Substring(2), false);
            if (cmd.StartsWith("PC")) return FieldBlock(GlobalParameters, GlobalConfigurationParameters, cmd.Substring(2), false, false);
            if (cmd.StartsWith("PS")) return FieldBlock(SystemParameters, SystemParameterFields, cmd.Substring(2), true, false);
            if (cmd.StartsWith("PI")) return ModuleFieldBlock(cmd.Substring(2), false);
            if (cmd.StartsWith("PJ")) return ModuleFieldBlock(cmd.Substring(2), true);
            if (cmd.StartsWith("P")) { int dot = cmd.IndexOf('.'); var m = Mod(cmd.Substring(1, dot - 1)); return ByteBlock(m.ParameterBytes, cmd.Substring(dot + 1), true); }
            if (cmd == "T") { var u = uptime.Elapsed; return Join(u.Days, u.Hours, u.Minutes, u.Seconds, u.Milliseconds / 10); }
            if (cmd == "TE") return TraceEntries.Count.ToString();
            if (cmd == "TS") return ((TraceOverflow ? 1 : 0) | (TraceStopped ? 2 : 0)).ToString();
            if (cmd == "TC") { TraceEntries.Clear(); TraceOverflow = false; return "65535"; }
            if (cmd.StartsWith("TM")) return Setting(cmd.Substring(2), ref TraceModule);
            if (cmd.StartsWith("TT")) return Setting(cmd.Substring(2), ref TraceTrigger);
            if (cmd == "TD") return string.Join("=", TraceData);
            if (cmd.StartsWith("TD=")) { TraceData = cmd.Substring(3).Split(',').Select(byte.Parse).ToArray(); if (TraceData.Length != 3) throw new FormatException(); return "OK"; }
            if (cmd.StartsWith("T")) return string.Join(",", TraceEntries[int.Parse(cmd.Substring(1))]);
            if (cmd.StartsWith("QC")) return ConditionCounter(cmd.Substring(2));
            if (cmd.StartsWith("FEC")) return Clear(cmd.Substring(3), m => m.ForcedInputs = new ulong?[m.InputCount]);
            if (cmd.StartsWith("FSC")) return Clear(cmd.Substring(3), m => m.FailSafeValues = new ulong?[m.OutputCount]);
            if (cmd.StartsWith("FIC")) return Clear(cmd.Substring(3), m => { m.IdleValues = new ulong?[m.OutputCount]; });
            if (cmd.StartsWith("FE")) return ChannelValues(cmd.Substring(2), ref ForceMode, m => m.ForcedInputs, m => m.InputWidth, "d", true);
            if (cmd.StartsWith("FA")) { int none = 0; return ChannelValues(cmd.Substring(2), ref none, m => m.ForcedOutputs, m => m.OutputWidth, "d", true); }
            if (cmd.StartsWith("FS")) return ChannelValues(cmd.Substring(2), ref FailSafeMode, m => m.FailSafeValues, m => m.OutputWidth, "x", false);
            if (cmd.StartsWith("FI")) return ChannelValues(cmd.Substring(2), ref IdleMode, m => m.IdleValues, m => m.OutputWidth, "x", false);
            return Error;
        }

        #region helpers

        StandInModule Mod(string index) { return Modules[int.Parse(index)]; }

        static int[] Nums(string s) { return s.Split('.').Select(int.Parse).ToArray(); }

        static string Join(params int[] values) { return string.Join(",", values); }

        /// <summary>A value of more than 16 bits travels as 16-bit decimal words, least significant first.</summary>
        public static string Words(ulong value, int width)
        {
            if (width <= 16) return value.ToString();
            var words = new List<string>();
            for (int shift = 0; shift < width && shift < 64; shift += 16) words.Add(((value >> shift) & 0xFFFF).ToString());
            return string.Join(",", words);
        }

        public static ulong ParseWords(string s)
        {
            ulong v = 0;
            var parts = s.Split(',');
            for (int i = 0; i < parts.Length; i++) v |= ulong.Parse(parts[i]) << (16 * i);
            return v;
        }

        static ulong Mask(int bits) { return bits >= 64 ? ulong.MaxValue : (1UL << bits) - 1; }

        static ulong ReadBits(byte[] block, int byteNumber, int bit, int length)
        {
            ulong v = 0;
            for (int i = 0; i < length; i++)
            {
                int pos = byteNumber * 8 + bit + i;
                if ((block[pos / 8] & (1 << (pos % 8))) != 0) v |= 1UL << i;
            }
            return v;
        }

        static void WriteBits(byte[] block, int byteNumber, int bit, int length, ulong value)
        {
            if ((value & ~Mask(length)) != 0) throw new OverflowException();
            for (int i = 0; i < length; i++)
            {
                int pos = byteNumber * 8 + bit + i;
                if ((value & (1UL << i)) != 0) block[pos / 8] |= (byte)(1 << (pos % 8));
                else block[pos / 8] &= (byte)~(1 << (pos % 8));
            }
        }

        static string Setting(string rest, ref byte value)
        {
            if (rest == "") return value.ToString();
            if (!rest.StartsWith("=")) return Error;
            value = byte.Parse(rest.Substring(1));
            return "OK";
        }

        byte ModuleCodeByte(int module) { return (byte)Math.Max(1, Modules[module].Code & 0xFF); }

        #endregion

        #region diagnosis, memory

        string SystemDiagnosis()
        {
            for (int i = 0; i < Modules.Count; i++)
            {
                var m = Modules[i];
                byte status = 0;
                int error = 0;
                if (m.ModuleErrorNumber != 0) { status |= 0x80; error = m.ModuleErrorNumber; }
                int ie = m.InputErrors.FirstOrDefault(x => x != 0), oe = m.OutputErrors.FirstOrDefault(x => x != 0);
                if (ie != 0) { status |= 0x04; error = error == 0 ? ie : error; }
                if (oe != 0) { status |= 0x02; error = error == 0 ? oe : error; }
                if (error != 0) return string.Format("{0}={1}={2}", status, 0x40 | i, error);
            }
            return "0=0=0";
        }

        string ModuleDiagnosis(int index)
        {
            var m = Modules[index];
            // kinds as the module diagnosis byte carries them: 0 output, 1 module, 2 input, 3 no error
            if (m.ModuleErrorNumber != 0) return string.Format("{0}={1}", 1 << 6, m.ModuleErrorNumber);
            for (int c = 0; c < m.InputCount; c++)
                if (m.InputErrors[c] != 0) return string.Format("{0}={1}", (2 << 6) | c, m.InputErrors[c]);
            for (int c = 0; c < m.OutputCount; c++)
                if (m.OutputErrors[c] != 0) return string.Format("{0}={1}", c, m.OutputErrors[c]);
            return string.Format("{0}=0", 3 << 6);
        }

        /// <summary>Module data memory: 16 bytes per module from 0x10 (revision at 13), serials from 0x310.</summary>
        byte Memory(int address)
        {
            if (address >= 0x0310 && address < 0x0310 + 4 * Modules.Count)
                return Modules[(address - 0x0310) / 4].Serial[(address - 0x0310) % 4];
            if (address >= 0x0010 && address < 0x0010 + 16 * Modules.Count)
            {
                var m = Modules[(address - 0x0010) / 16];
                switch ((address - 0x0010) % 16)
                {
                    case 0: return (byte)m.Code;
                    case 1: return (byte)m.Subcode;
                    case 13: return (byte)m.Revision;
                }
            }
            return 0;
        }

        #endregion

        #region parameters

        /// <summary>Bit set where the global parameter differs from its factory value.</summary>
        byte[] ConfigurationStatus()
        {
            return GlobalParameters.Select((b, i) => (byte)(b ^ FactoryGlobalParameters[i])).ToArray();
        }

        /// <summary>"{byte}", "{byte}={v}", "{byte}.{bit}", "{byte}.{bit}={0|1}".</summary>
        static string ByteBlock(byte[] block, string rest, bool writable)
        {
            string value = null;
            int eq = rest.IndexOf('=');
            if (eq >= 0) { value = rest.Substring(eq + 1); rest = rest.Substring(0, eq); }
            if (value != null && !writable) return Error;
            var n = Nums(rest);
            if (n.Length == 1)
            {
                if (value == null) return block[n[0]].ToString();
                block[n[0]] = byte.Parse(value);
                return "OK";
            }
            if (n[1] > 7) return Error;
            if (value == null) return ((block[n[0]] >> n[1]) & 1).ToString();
            if (value != "0" && value != "1") return Error;
            WriteBits(block, n[0], n[1], 1, value == "1" ? 1UL : 0UL);
            return "OK";
        }

        /// <summary>"" count, "{n}" description, "{byte}.{bit}.{len}" value, "...={words}" write.</summary>
        static string FieldBlock(byte[] block, List<FieldSpec> fields, string rest, bool writable, bool withType)
        {
            if (rest == "") return fields.Count.ToString();
            string value = null;
            int eq = rest.IndexOf('=');
            if (eq >= 0) { value = rest.Substring(eq + 1); rest = rest.Substring(0, eq); }
            var n = Nums(rest);
            if (n.Length == 1 && value == null)
            {
                var f = fields[n[0]];
                return withType ? Join(f.TextNumber, f.ParameterType, f.ByteNumber, f.BitNumber, f.BitLength)
                                : Join(f.TextNumber, f.ByteNumber, f.BitNumber, f.BitLength);
            }
            if (n.Length != 3) return Error;
            if (value == null) return Words(ReadBits(block, n[0], n[1], n[2]), n[2]);
            if (!writable) return Error;
            WriteBits(block, n[0], n[1], n[2], ParseWords(value));
            return "OK";
        }

        string ModuleFieldBlock(string rest, bool readOnly)
        {
            int dot = rest.IndexOf('.');
            var m = Mod(dot < 0 ? rest.Split('=')[0] : rest.Substring(0, dot));
            var fields = readOnly ? m.ReadOnlyParameters : m.Parameters;
            var block = readOnly ? m.ReadOnlyBytes : m.ParameterBytes;
            return FieldBlock(block, fields, dot < 0 ? "" : rest.Substring(dot + 1), !readOnly, true);
        }

        #endregion

        #region process values, force, fail-safe, idle

        ulong InputValue(int module, int channel)
        {
            var m = Modules[module];
            if (ForceMode == 1 && m.ForcedInputs[channel].HasValue) return m.ForcedInputs[channel].Value;
            if (m.WiredFrom >= 0 && channel < Modules[m.WiredFrom].OutputCount) return Modules[m.WiredFrom].LastOutputs[channel];
            return m.Inputs[channel];
        }

        ulong OutputValue(StandInModule m, int channel)
        {
            if (ForceMode == 1 && m.ForcedOutputs[channel].HasValue) return m.ForcedOutputs[channel].Value;
            if (State != TerminalState.Run)
            {
                int mode = State == TerminalState.FailSafe ? FailSafeMode : IdleMode;
                var special = State == TerminalState.FailSafe ? m.FailSafeValues : m.IdleValues;
                if (mode == 0) return 0;                                      // reset outputs
                if (mode == 1) return m.LastOutputs[channel];                 // hold last value
                return special[channel].HasValue ? special[channel].Value : 0; // the channel's own value
            }
            return m.PlcOutputs[channel];
        }

        /// <summary>Computes the outputs; a condition counter counts each rising edge of its output.</summary>
        void UpdateOutputs()
        {
            foreach (var m in Modules)
            {
                for (int c = 0; c < m.OutputCount; c++)
                {
                    ulong v = OutputValue(m, c);
                    if (m.HasConditionCounters && m.LastOutputs[c] == 0 && v != 0) m.ConditionCounters[c]++;
                    m.LastOutputs[c] = v;
                }
            }
        }

        string ConditionCounter(string rest)
        {
            var n = Nums(rest);
            var m = Modules[n[0]];
            if (n.Length == 1) return (m.HasConditionCounters ? m.OutputCount : 0).ToString();
            if (!m.HasConditionCounters) return Error;
            return Words(m.ConditionCounters[n[1]], 32);
        }

        string Clear(string rest, Action<StandInModule> clear)
        {
            if (rest == "") Modules.ForEach(clear);
            else clear(Mod(rest));
            return "OK";
        }

        /// <summary>"" mode, "={mode}", "{m}.{c}" value or the disabled mark, "{m}.{c}={value|d}".</summary>
        string ChannelValues(string rest, ref int mode, Func<StandInModule, ulong?[]> values, Func<StandInModule, int> width, string disabledMark, bool wordValues)
        {
            if (rest == "") return mode.ToString();
            if (rest.StartsWith("="))
            {
                int v = int.Parse(rest.Substring(1));
                if (v < 0 || v > 2) return Error;
                mode = v;
                return "OK";
            }
            string value = null;
            int eq = rest.IndexOf('=');
            if (eq >= 0) { value = rest.Substring(eq + 1); rest = rest.Substring(0, eq); }
            var n = Nums(rest);
            var m = Modules[n[0]];
            var list = values(m);
            if (value == null) return list[n[1]].HasValue ? Words(list[n[1]].Value, wordValues ? width(m) : 16) : disabledMark;
            if (value == "d") { list[n[1]] = null; return "OK"; }
            ulong parsed = wordValues ? ParseWords(value) : ulong.Parse(value);
            if ((parsed & ~Mask(width(m))) != 0) return Error;
            list[n[1]] = parsed;
            return "OK";
        }

        #endregion

        #region module services (BT2/BR2)

        string Bt2(string rest)
        {
            int comma = rest.IndexOf(',');
            var m = Mod(rest.Substring(0, comma));
            string payload = rest.Substring(comma + 1);
            if (m.IsCmax) return CmaxCommand(int.Parse(rest.Substring(0, comma)), m, payload);
            if (m.IsCpi) pendingBr2 = CpiService(m, payload);
            else if (m.Is2CI2DO) pendingBr2 = ObjectService(m, payload);
            else return Error;
            return pendingBr2 == null ? Error : "OK";
        }

        StandInModule busyModule;

        static readonly System.Text.RegularExpressions.Regex PnuCommand =
            new System.Text.RegularExpressions.Regex("^(?<type>\\d)PC(?<index>[0-9A-Fa-f]{2})(?<request>[68])(?<pnu>[0-9A-Fa-f]{3})(?<value>.*)$");

        /// <summary>
        /// The CMAX's own commands beside the PNU ones: application name (0AN), file transfer (<see cref="CmaxFileTransfer"/>),
        /// trace (<see cref="CmaxTrace"/>), FHPP input bytes (0DE, 16 hex digits) and output bytes (0MA with 16 hex digits),
        /// firmware checksums by segment (0SR nominal, 0SC actual, 8 hex digits), force mode (nDF, two hex digits; nMF0,
        /// nMF1 switch its bit 0), the boot loader (0EF: it runs after the terminal's next reset; 0JO: back to the
        /// application). The answer, or null for another command.
        /// </summary>
        static string CmaxOwnCommand(StandInModule m, string payload)
        {
            if (payload == "0AN") return "R" + m.ApplicationName;
            string answer = m.FileTransfer.Answer(payload) ?? m.Trace.Answer(m, payload);
            if (answer != null) return answer;
            if (payload == "0EF") { m.BootLoaderRequested = true; return "R"; }
            if (payload == "0JO")
            {
                if (m.ApplicationNameBeforeBoot != null) m.ApplicationName = m.ApplicationNameBeforeBoot;
                m.ApplicationNameBeforeBoot = null;
                return "R";
            }
            if (payload == "0DE") return "R" + string.Concat(m.FhppInputs.Select(b => b.ToString("X2")));
            if (payload.StartsWith("0MA") && payload.Length == 3 + 16)
            {
                for (int i = 0; i < 8; i++) m.FhppOutputs[i] = byte.Parse(payload.Substring(3 + 2 * i, 2), NumberStyles.HexNumber);
                return "R";
            }
            uint checksum;
            if (payload.StartsWith("0SR")) { m.NominalChecksums.TryGetValue(int.Parse(payload.Substring(3)), out checksum); return "R" + checksum.ToString("X8"); }
            if (payload.StartsWith("0SC")) { m.ActualChecksums.TryGetValue(int.Parse(payload.Substring(3)), out checksum); return "R" + checksum.ToString("X8"); }
            if (payload.Length == 3 && payload.Substring(1) == "DF") return "R" + m.ForceMode.ToString("X2");
            if (payload.Length == 4 && payload.Substring(1, 2) == "MF" && (payload[3] == '0' || payload[3] == '1'))
            {
                m.ForceMode = (m.ForceMode & ~1) | (payload[3] - '0');
                return "R";
            }
            return null;
        }

        /// <summary>
        /// A CMAX command: "S" (status) leaves the pending answer (or answers a file transfer's status, ending it after
        /// its last block), "C" (cancel) makes the module ready with no value (and cancels a file transfer),
        /// "<type>PC<index>6<pnu>" reads and "<type>PC<index>8<pnu><value>" writes a parameter (answer R<index>5<pnu><value>,
        /// or R<index>7<pnu><error code> for an unknown parameter; the user password's from its state, <see cref="CmaxPassword"/>);
        /// anything else ends in the error state E10.01.
        /// </summary>
        string CmaxCommand(int number, StandInModule m, string payload)
        {
            if (payload == "S")
            {
                // the status of a file transfer (its end after the last block)
                string status = m.FileTransfer.Answer(payload);
                if (status != null) pendingBr2 = string.Format("0,{0},{1}", number, status);
                return "OK";
            }
            busyModule = m;
            m.BusyPollsLeft = m.BusyPolls;
            if (payload == "C")
            {
                m.FileTransfer.Cancel();
                m.BusyPollsLeft = 0;
                pendingBr2 = string.Format("0,{0},R", number);
                return "OK";
            }
            string own = CmaxOwnCommand(m, payload);
            if (own != null)
            {
                pendingBr2 = string.Format("0,{0},{1}", number, own);
                return "OK";
            }
            var match = PnuCommand.Match(payload);
            if (!match.Success)
            {
                pendingBr2 = string.Format("0,{0},E10.01:Command not supported", number);
                return "OK";
            }
            string index = match.Groups["index"].Value.ToUpperInvariant(), pnu = match.Groups["pnu"].Value.ToUpperInvariant();
            int key = PnuKey(match.Groups["type"].Value == "2" ? 2 : 1, int.Parse(pnu, NumberStyles.HexNumber), int.Parse(index, NumberStyles.HexNumber));
            uint value;
            string text = CmaxPassword(m, key & 0xFFFFFF, index, pnu, match.Groups["request"].Value == "8" ? match.Groups["value"].Value : null);
            if (text != null)
            {
                pendingBr2 = string.Format("0,{0},{1}", number, text);
                return "OK";
            }
            if (m.PnuTexts.TryGetValue(key, out text))
            {
                // a char parameter: the text travels as it is
                if (match.Groups["request"].Value == "8") m.PnuTexts[key] = text = match.Groups["value"].Value;
                pendingBr2 = string.Format("0,{0},R{1}5{2}{3}", number, index, pnu, text);
                return "OK";
            }
            if (!m.PnuValues.TryGetValue(key, out value))
            {
                pendingBr2 = string.Format("0,{0},R{1}7{2}{3:X8}", number, index, pnu, 2);
                return "OK";
            }
            if (match.Groups["request"].Value == "8")
            {
                if (!uint.TryParse(match.Groups["value"].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                {
                    pendingBr2 = string.Format("0,{0},R{1}7{2}{3:X8}", number, index, pnu, 3);
                    return "OK";
                }
                m.PnuValues[key] = value;
            }
            pendingBr2 = string.Format("0,{0},R{1}5{2}{3:X8}", number, index, pnu, value);
            return "OK";
        }

        /// <summary>
        /// The CMAX's user password, the module's own: PNU 1192.4 reads its status (0 none, 1 entered, 2 not entered); a text
        /// written to PNU 130.1 is compared with the password (a wrong one leaves or makes the status 2: refused) or, while
        /// the module has none, becomes its password (entered); 0 written to PNU 1192.4 deletes the password. Another value
        /// written there, or a deletion while the password is not entered, is refused with error 12 (the number chosen
        /// because no file names it). PNU 130.1 reads empty, not the password. The answer (R&lt;index&gt;5&lt;pnu&gt;&lt;value&gt; or
        /// R&lt;index&gt;7&lt;pnu&gt;&lt;error&gt;), null for another parameter.
        /// </summary>
        static string CmaxPassword(StandInModule m, int key, string index, string pnu, string written)
        {
            if (key == PnuKey(1, 130, 1))
            {
                if (written != null)
                {
                    if (m.Password.Length == 0) m.Password = written;
                    m.PasswordEntered = m.Password.Length > 0 && written == m.Password;
                }
                return string.Format("R{0}5{1}", index, pnu);
            }
            if (key != PnuKey(1, 1192, 4)) return null;
            if (written != null && (written.TrimStart('0') != string.Empty || (m.Password.Length > 0 && !m.PasswordEntered)))
                return string.Format("R{0}7{1}{2:X8}", index, pnu, 12);
            if (written != null) m.Password = string.Empty;
            return string.Format("R{0}5{1}{2:X8}", index, pnu, m.Password.Length == 0 ? 0 : m.PasswordEntered ? 1 : 2);
        }

        /// <summary>
        /// The key of a CMAX parameter: PNU &lt;&lt; 8 | index for the first axis (command type 0 or 1, the module's own
        /// parameters with it), with 2 &lt;&lt; 24 for the second (command type 2).
        /// </summary>
        public static int PnuKey(int axis, int pnu, int index)
        {
            return (axis == 2 ? 2 << 24 : 0) | (pnu << 8) | index;
        }

        /// <summary>
        /// Gives the CMAX module every parameter of a PNU object list (PNU, Index, Type) that it lacks, for both axes: a char
        /// parameter empty, the others zero. An object whose index the method gives (Index -1, a table such as the drive
        /// records) is given every index a telegram can address (1 to 255). Returns the number of parameters added.
        /// </summary>
        public int LoadCmaxParameters(string pnuObjectList)
        {
            XNamespace p = "http://Zallevia.Common.Parameter";
            StandInModule cmax = Modules.First(m => m.IsCmax);
            int count = 0;
            foreach (XElement typeRef in XDocument.Load(pnuObjectList).Descendants(p + "TypeRef"))
            {
                var data = typeRef.Descendants(p + "SimpleData").ToDictionary(d => (string)d.Attribute("Name"), d => (string)d.Attribute("Value"));
                int pnu = int.Parse(data["PNU"], CultureInfo.InvariantCulture), index = int.Parse(data["Index"], CultureInfo.InvariantCulture);
                foreach (int axis in new[] { 1, 2 })
                {
                    foreach (int i in index < 0 ? Enumerable.Range(1, 255) : new[] { index })
                    {
                        int key = PnuKey(axis, pnu, i);
                        if (cmax.PnuTexts.ContainsKey(key) || cmax.PnuValues.ContainsKey(key)) continue;
                        if (data["Type"] == "Char") cmax.PnuTexts[key] = string.Empty;
                        else cmax.PnuValues[key] = 0;
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The default terminal with a CMAX axis controller module (type code 176) after its modules: firmware 2.1 build 5,
        /// an axis configured (cylinder type 5, 32 mm, 270, potentiometer, valve type 1) and ready, metric units.
        /// </summary>
        public static CpxTerminal CreateWithAxisController()
        {
            var t = CreateDefault();
            var cmax = new StandInModule(176, 0, "CMAX", "Axis controller", 0, 0, 0, 0) { IsCmax = true };
            cmax.PnuValues[(0x3FC << 8) | 0x00] = 1500;   // a setpoint
            cmax.PnuValues[(0x0C8 << 8) | 0x01] = 0x0102;  // a firmware version word
            Action<int, int, uint> number = (pnu, index, value) => cmax.PnuValues[(pnu << 8) | index] = value;
            Action<int, int, string> text = (pnu, index, value) => cmax.PnuTexts[(pnu << 8) | index] = value;
            // device information
            number(100, 1, 0x0102); number(101, 1, 0x00050201); number(102, 1, 0x0100); text(103, 1, "01.02.2024");
            number(104, 1, 0); number(104, 2, 0); number(105, 1, 0x00010101); number(107, 1, 0); text(108, 1, "CMAX-C1-1");
            number(114, 1, 0x00012345); text(116, 1, ""); text(120, 1, "CMAX-C1-1"); text(121, 1, ""); text(122, 1, "Zallevia");
            text(124, 1, "0000000"); number(155, 1, 2); number(154, 1, 0);
            // the axis: name, configuration, start configuration, units, status
            text(180, 1, "");
            number(1100, 1, 5); number(1101, 1, 270); number(1102, 1, 32); number(1103, 1, 0);
            for (int i = 1; i <= 6; i++) number(1104, i, 0);
            number(1110, 1, 3); number(1111, 1, 290); number(1112, 1, 0x1111); number(1120, 1, 1); number(1121, 1, 0x2222);
            number(1143, 2, 0); number(1143, 3, 0); number(1143, 4, 0);
            foreach (int i in new[] { 1, 2, 3, 4, 5, 10, 11, 12, 13, 14, 15, 16, 20, 21, 22, 23 }) number(1190, i, 0);   // not identified
            number(1192, 1, 0); number(1192, 2, 4); number(1192, 5, 1); number(1192, 6, 0);
            number(1198, 1, 3);
            number(220, 1, 0); number(221, 1, 0);
            cmax.NominalChecksums[3] = cmax.ActualChecksums[3] = 0x5A5A1234;   // firmware segment
            var list = new List<StandInModule>(t.Modules) { cmax };
            var withCmax = new CpxTerminal(list);
            withCmax.GlobalConfigurationParameters.AddRange(t.GlobalConfigurationParameters);
            withCmax.SystemParameterFields.AddRange(t.SystemParameterFields);
            return withCmax;
        }

        static string CpiService(StandInModule m, string payload)
        {
            if (payload.StartsWith("GC"))
            {
                int slot = int.Parse(payload.Substring(2), NumberStyles.HexNumber);
                var cp = m.TaughtCpMembers[slot] ?? new CpBusMember();
                return string.Format("0,{0},{1},{2:X},{3:X},{4:X}", slot, payload,
                    (cp.OutputBytes << 4) | cp.InputBytes, (cp.SerialNumber << 12) | (cp.TypeCode & 0xFFF), cp.ZalleviaSerialNumber);
            }
            if (payload == "TT0" || payload == "TT1") { m.CpTestMode = payload == "TT1"; return "0"; }
            if (payload.StartsWith("SC") && payload.Length > 4 && payload[3] == '=')
            {
                m.CpMessageIds[payload[2]] = uint.Parse(payload.Substring(4), NumberStyles.HexNumber);
                return "0";
            }
            if (payload.StartsWith("SM=11,"))
            {
                var p = payload.Substring(6).Split(',');
                m.CpEeprom[uint.Parse(p[0])] = byte.Parse(p[1], NumberStyles.HexNumber);
                return "0";
            }
            if (payload == "SB")
            {
                // teach: the connected members take the slots in bus order
                m.TaughtCpMembers = new CpBusMember[16];
                for (int i = 0; i < m.ConnectedCpMembers.Count && i < 16; i++) m.TaughtCpMembers[i] = m.ConnectedCpMembers[i];
                return "0";
            }
            return null;
        }

        string ObjectService(StandInModule m, string payload)
        {
            int eq = payload.IndexOf('=');
            string address = eq < 0 ? payload.Substring(2) : payload.Substring(2, eq - 2);
            var p = address.Split(',');
            int channel = int.Parse(p[0], NumberStyles.HexNumber), obj = int.Parse(p[1], NumberStyles.HexNumber);
            if (channel >= m.InputCount) return null;
            long key = ((long)channel << 16) | (uint)obj;
            if (payload.StartsWith("SO") && eq >= 0)
            {
                m.Objects[key] = uint.Parse(payload.Substring(eq + 1), NumberStyles.HexNumber);
                return "0";
            }
            if (payload.StartsWith("GO") && eq < 0)
            {
                uint v;
                m.Objects.TryGetValue(key, out v);
                return string.Format("0,{0:X},{1}:{2:X}", obj, ++objectTimeTag, v);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// The module and channel faults of the trace, oldest first, for the controller's diagnosis log: module,
        /// error number, seconds since start, and whether the module still has that error.
        /// </summary>
        public List<Tuple<int, int, uint, bool>> DiagnosisLog()
        {
            lock (sync)
            {
                var log = new List<Tuple<int, int, uint, bool>>();
                foreach (var e in TraceEntries)
                {
                    if (e[6] == 63 || e[8] == 0) continue;
                    uint seconds = (uint)(((e[0] * 24 + e[1]) * 60 + e[2]) * 60 + e[3]);
                    bool active = e[6] < Modules.Count && Modules[e[6]].ModuleErrorNumber == e[8];
                    log.Add(Tuple.Create((int)e[6], (int)e[8], seconds, active));
                }
                return log;
            }
        }

        #region trace

        bool TraceStopped { get { return (TraceTrigger & 1) != 0 && TraceEntries.Count >= TraceCapacity; } }

        void Reset()
        {
            ResetCount++;
            ForceMode = 0;
            pendingBr2 = null;
            foreach (var m in Modules)
            {
                m.ResetRuntime();
                if (m.BootLoaderRequested && m.ApplicationNameBeforeBoot == null)
                {
                    m.ApplicationNameBeforeBoot = m.ApplicationName;
                    m.ApplicationName = StandInModule.BootLoaderName;
                }
                m.BootLoaderRequested = false;
            }
            uptime.Restart();
            firstAfterPowerOn = true;
            AddGlobalTraceEntry(true, 0);
        }

        void AddGlobalTraceEntry(bool systemStart, byte error)
        {
            AddTraceRaw(new byte[] { 0, 63, (byte)(systemStart ? 1 : 0), error, 0 });
        }

        /// <summary>TM selects the traced module: 0 traces all, n traces module n-1 only.</summary>
        void AddTrace(int module, byte[] tail)
        {
            if (TraceModule != 0 && TraceModule - 1 != module) return;
            AddTraceRaw(tail);
        }

        void AddTraceRaw(byte[] tail)
        {
            if (TraceStopped) { TraceOverflow = true; return; }
            var u = uptime.Elapsed;
            var entry = new byte[10];
            entry[0] = (byte)u.Days; entry[1] = (byte)u.Hours; entry[2] = (byte)u.Minutes; entry[3] = (byte)u.Seconds;
            entry[4] = (byte)((u.Milliseconds / 10) | (firstAfterPowerOn ? 0x80 : 0));
            firstAfterPowerOn = false;
            Array.Copy(tail, 0, entry, 5, tail.Length);
            if (TraceEntries.Count >= TraceCapacity) { TraceEntries.RemoveAt(0); TraceOverflow = true; }
            TraceEntries.Add(entry);
        }

        #endregion
    }
}
