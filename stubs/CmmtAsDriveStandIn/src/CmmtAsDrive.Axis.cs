// Written for this build from its callers: stand-in for a CMMT-AS-style servo drive (see CmmtAsDrive.cs); this part
// keeps the state of its axis (master control, power stage, motion), the drive's diagnosis memory, records traces of its
// own parameters and keeps the measurements of an autotuning run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CmmtAsDriveStandIn
{
    public partial class CmmtAsDrive
    {
        public const ushort DiagnosisTriggered = 2, DiagnosisAcknowledged = 0;
        public const int AutotuningSampleCount = 100;

        private readonly List<DiagnosisEntry> currentDiagnosis = new List<DiagnosisEntry>();
        private readonly List<DiagnosisEntry> diagnosisHistory = new List<DiagnosisEntry>();
        private readonly DateTime started = DateTime.UtcNow;
        private uint diagnosisCounter;
        private readonly Dictionary<ushort, TraceChannel> traceChannels = new Dictionary<ushort, TraceChannel>();
        private bool tracing;
        private readonly Dictionary<ushort, float[]> autotuningSamples = new Dictionary<ushort, float[]>();

        /// <summary>The tool holds the master control of axis 1 (M1.10101 request, M1.10102 return).</summary>
        public bool HasMasterControl { get; private set; }

        /// <summary>The power stage of axis 1 is on (M1.10105 on, M1.10106 off); it needs the master control.</summary>
        public bool PowerStageOn { get; private set; }

        /// <summary>The motion axis 1 runs ("Jog", "Homing", ...); null when it stands. A motion needs the power stage.</summary>
        public string Motion { get; private set; }

        /// <summary>The arguments of the last motion command (the request's content after the method header).</summary>
        public byte[] MotionArguments { get; private set; }

        /// <summary>The mode of the last autotuning run; null before the first run.</summary>
        public uint? AutotuningMode { get; private set; }

        public bool IsTracing
        {
            get { lock (sync) return tracing; }
        }

        /// <summary>Number of diagnosis messages the drive holds as current (not yet acknowledged).</summary>
        public int CurrentDiagnosisCount
        {
            get { lock (sync) return currentDiagnosis.Count; }
        }

        /// <summary>
        /// The drive raises a diagnosis message (level as the device's DiagnosisLevel values: 4 info, 16 warning, 64 stop
        /// category 2, ...): it is current until acknowledged and goes into the history.
        /// </summary>
        public void RaiseDiagnosis(ushort codeSubcode, ushort qualifier, uint number, ushort level, ushort axis = 1, params ulong[] arguments)
        {
            lock (sync)
            {
                var entry = new DiagnosisEntry
                {
                    Axis = axis,
                    Timestamp = (ulong)(DateTime.UtcNow - started).Ticks / 10,
                    CodeSubcode = codeSubcode,
                    Qualifier = qualifier,
                    Number = number,
                    Level = level,
                    State = DiagnosisTriggered,
                    Arguments = Enumerable.Range(0, 4).Select(i => i < arguments.Length ? arguments[i] : 0ul).ToArray()
                };
                currentDiagnosis.Add(entry);
                AddToHistory(entry);
            }
        }

        private void AddToHistory(DiagnosisEntry entry)
        {
            var copy = entry.Copy();
            copy.Counter = ++diagnosisCounter;
            diagnosisHistory.Add(copy);
        }

        /// <summary>Stores a parameter value; while a trace runs, a traced parameter gets the value as its next sample.</summary>
        private void Store(Tuple<ushort, uint, ushort, ushort> key, byte[] value)
        {
            parameters[key] = value;
            if (tracing)
            {
                foreach (var channel in traceChannels.Values.Where(c => c.Address.Equals(key)))
                {
                    channel.Samples.Add(value);
                }
            }
        }

        private static readonly Dictionary<uint, string> Motions = new Dictionary<uint, string>
        {
            { 10108, "Homing" }, { 10109, "PositionSet" }, { 10110, "VelocitySet" }, { 10111, "TorqueSet" }, { 10112, "TorqueWithBrakeSet" },
            { 10113, "Jog" }, { 10114, "Record" }, { 10121, "Autotuning" }
        };

        /// <summary>Axis, diagnosis, trace and autotuning methods; false for every other method.</summary>
        private bool AnswerDiagnosisTraceOrAutotuning(ushort axis, uint methodId, BinaryReader reader, BinaryWriter writer)
        {
            if (axis == 1 && Motions.TryGetValue(methodId, out var motion) && !PowerStageOn)
            {
                writer.Write(ReturnAccessDenied);
                return true;
            }

            switch (axis * 1000000u + methodId)
            {
                case 1010101: // master control
                case 1010102:
                    HasMasterControl = methodId == 10101;
                    if (!HasMasterControl)
                    {
                        PowerStageOn = false;
                        Motion = null;
                    }

                    writer.Write(ReturnOk);
                    return true;
                case 1010105: // power stage on / off
                case 1010106:
                    if (methodId == 10105 && !HasMasterControl)
                    {
                        writer.Write(ReturnAccessDenied);
                        return true;
                    }

                    PowerStageOn = methodId == 10105;
                    if (!PowerStageOn) Motion = null;
                    writer.Write(ReturnOk);
                    return true;
                case 1010107: // stop
                    Motion = null;
                    writer.Write(ReturnOk);
                    return true;
                case 1010108:
                case 1010109:
                case 1010110:
                case 1010111:
                case 1010112:
                case 1010113:
                case 1010114:
                    Motion = Motions[methodId];
                    MotionArguments = reader.ReadBytes((int)reader.BaseStream.Length);
                    writer.Write(ReturnOk);
                    return true;
                case 1010115: // holding brake: needs the master control
                    writer.Write(HasMasterControl ? ReturnOk : ReturnAccessDenied);
                    return true;
                case 1120: // current diagnosis: start index, max count
                case 10050: // diagnosis history
                    {
                        var start = reader.ReadUInt16();
                        var maxCount = reader.ReadUInt16();
                        List<DiagnosisEntry> entries;
                        lock (sync) entries = (methodId == 1120 ? currentDiagnosis : diagnosisHistory).Skip(start).Take(maxCount).ToList();
                        var data = new MemoryStream();
                        var entryWriter = new BinaryWriter(data);
                        foreach (var entry in entries)
                        {
                            entry.Write(entryWriter, methodId == 10050);
                        }

                        writer.Write(ReturnOk);
                        writer.Write(start);
                        writer.Write((ushort)entries.Count);
                        writer.Write((uint)data.Length);
                        writer.Write(data.ToArray());
                        return true;
                    }
                case 1121: // acknowledge all: the current messages leave the list, the history notes the acknowledgement
                case 1122: // acknowledge the messages of one axis
                    {
                        var ackAxis = methodId == 1122 ? reader.ReadUInt16() : (ushort?)null;
                        lock (sync)
                        {
                            foreach (var entry in currentDiagnosis.Where(e => ackAxis == null || e.Axis == ackAxis).ToList())
                            {
                                currentDiagnosis.Remove(entry);
                                entry.State = DiagnosisAcknowledged;
                                AddToHistory(entry);
                            }
                        }

                        writer.Write(ReturnOk);
                        if (ackAxis != null) writer.Write(ackAxis.Value);
                        return true;
                    }
                case 34: // start trace: the channels the trace configuration (P0.5500-5504) marks active
                    lock (sync)
                    {
                        traceChannels.Clear();
                        for (ushort i = 0; parameters.TryGetValue(Tuple.Create((ushort)0, 5500u, (ushort)0, i), out var active); i++)
                        {
                            var fields = new[] { 5501u, 5502u, 5503u, 5504u }.Select(id => GetParameter(0, id, 0, i)).ToArray();
                            if (active[0] == 0 || fields.Any(f => f == null)) continue;
                            var address = Tuple.Create(BitConverter.ToUInt16(fields[0], 0), BitConverter.ToUInt32(fields[1], 0),
                                BitConverter.ToUInt16(fields[2], 0), BitConverter.ToUInt16(fields[3], 0));
                            var channel = new TraceChannel { Address = address };
                            if (parameters.TryGetValue(address, out var value)) channel.Samples.Add(value);
                            traceChannels[i] = channel;
                        }

                        tracing = traceChannels.Count > 0;
                        writer.Write(tracing ? ReturnOk : ReturnDataNotAvailable);
                    }

                    return true;
                case 35: // stop trace
                    lock (sync) tracing = false;
                    writer.Write(ReturnOk);
                    return true;
                case 55: // trace samples: channel, start index, max count
                    {
                        var channelNumber = reader.ReadUInt16();
                        var start = reader.ReadUInt16();
                        var maxCount = reader.ReadUInt16();
                        TraceChannel channel;
                        List<byte[]> samples;
                        lock (sync)
                        {
                            traceChannels.TryGetValue(channelNumber, out channel);
                            samples = channel?.Samples.Skip(start).Take(maxCount).ToList() ?? new List<byte[]>();
                        }

                        writer.Write(channel != null ? ReturnOk : ReturnDataNotAvailable);
                        writer.Write(channelNumber);
                        writer.Write(start);
                        writer.Write((ushort)samples.Count);
                        WriteAddress(writer, channel?.Address ?? Tuple.Create((ushort)0, 0u, (ushort)0, (ushort)0));
                        writer.Write((uint)samples.Sum(s => s.Length));
                        samples.ForEach(writer.Write);
                        return true;
                    }
                case 1010121: // autotuning run (mode): measures the step response of its control loop
                    {
                        var mode = reader.ReadUInt32();
                        Motion = null;
                        lock (sync)
                        {
                            AutotuningMode = mode;
                            autotuningSamples.Clear();
                        }

                        writer.Write(ReturnOk);
                        return true;
                    }
                case 1000860: // autotuning samples: channel (its enum's size), start index, max count
                    {
                        var channelSize = (int)(reader.BaseStream.Length - 4);
                        var channelBytes = reader.ReadBytes(channelSize).Concat(new byte[8]).ToArray();
                        var channelNumber = (ushort)BitConverter.ToUInt64(channelBytes, 0);
                        var start = reader.ReadUInt16();
                        var maxCount = reader.ReadUInt16();
                        float[] samples;
                        lock (sync) samples = AutotuningMode == null ? new float[0] : Measure(channelNumber);
                        var part = samples.Skip(start).Take(maxCount).ToArray();
                        writer.Write(ReturnOk);
                        writer.Write(channelNumber);
                        writer.Write(start);
                        writer.Write((ushort)part.Length);
                        writer.Write((uint)(part.Length * 4));
                        foreach (var sample in part) writer.Write(sample);
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// The measurement of a channel of the last autotuning run: channel 0 is the unit step the drive applied, every
        /// other channel the response of a first-order loop whose time constant grows with the channel number.
        /// </summary>
        private float[] Measure(ushort channel)
        {
            if (!autotuningSamples.TryGetValue(channel, out var samples))
            {
                samples = Enumerable.Range(0, AutotuningSampleCount)
                    .Select(k => channel == 0 ? 1f : (float)(1 - Math.Exp(-k / (10.0 * channel))))
                    .ToArray();
                autotuningSamples[channel] = samples;
            }

            return samples;
        }

        private class TraceChannel
        {
            public Tuple<ushort, uint, ushort, ushort> Address;
            public readonly List<byte[]> Samples = new List<byte[]>();
        }

        private class DiagnosisEntry
        {
            public ushort Axis;
            public uint Counter;
            public ulong Timestamp;
            public ushort CodeSubcode;
            public ushort Qualifier;
            public uint Number;
            public ushort Level;
            public ushort State;
            public ulong[] Arguments;

            public DiagnosisEntry Copy() => (DiagnosisEntry)MemberwiseClone();

            /// <summary>One entry as the drive sends it: the history's entries lead with their counter and end with 8 spare bytes.</summary>
            public void Write(BinaryWriter writer, bool history)
            {
                if (history) writer.Write(Counter);
                writer.Write(Timestamp);
                writer.Write(CodeSubcode);
                writer.Write(Qualifier);
                writer.Write(Number);
                writer.Write(Level);
                writer.Write((byte)State);
                writer.Write((byte)1); // visible
                foreach (var argument in Arguments) writer.Write(argument);
                if (history) writer.Write(0ul);
            }
        }
    }
}
