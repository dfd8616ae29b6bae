// Stand-in for a drive that speaks FEDP: its trace (on the object a plug-in's channel file names Trace). Started, it records
// the channels configured at once from its own values and hands them back as the drive's trace file.
using System;
using System.Collections.Generic;
using System.IO;

namespace FedpDriveStandIn
{
    public partial class FedpDrive
    {
        // the trace object: 1 the trace's state (written: 1 start, 3 stop, 0 cancel), 2 its value count, 3 to 6 the channels'
        // numeric sources, 7 to 10 their digital sources, 11 to 14 their kind (0 numeric, 1 digital)
        private int traceIndex = -1;
        private const uint TraceIdle = 16, TraceFinish = 26, TraceStart = 1, TraceStop = 3;

        /// <summary>The drive samples its values every millisecond (in µs, as its trace file gives it).</summary>
        private const uint TraceResolution = 1000;

        /// <summary>The most values a channel records.</summary>
        private const int TraceMaximumValues = 10000;

        /// <summary>The numeric sources the drive records: the subindex of its actual values (position, velocity, current, following error).</summary>
        private static readonly Dictionary<uint, int> TraceActualValues = new Dictionary<uint, int>
        {
            { 16791552, 1 }, { 16791808, 2 }, { 16792064, 3 }, { 16801792, 4 }
        };

        /// <summary>The digital sources the drive records: a bit of its state word (operation enabled, fault).</summary>
        private static readonly Dictionary<uint, uint> TraceStateBits = new Dictionary<uint, uint>
        {
            { 33554434, OperationEnabled }, { 33554435, Fault }
        };

        private void TraceLoaded(int index)
        {
            traceIndex = index;
            SetTrace(1, TraceIdle);
        }

        /// <summary>The trace's state was written: a start records the trace, a stop ends it, a cancel deletes it.</summary>
        private void TraceWritten(byte sub)
        {
            if (sub != 1) return;
            switch (TraceValue(1))
            {
                case TraceStart:
                    TraceData = RecordTrace();
                    SetTrace(1, TraceFinish);
                    break;
                case TraceStop:
                    SetTrace(1, TraceIdle);
                    break;
                case 0:
                    TraceData = null;
                    SetTrace(1, TraceIdle);
                    break;
            }
        }

        /// <summary>The trace file (version 1) of the channels configured, each value sampled from the drive's objects.</summary>
        private byte[] RecordTrace()
        {
            var sources = new List<uint>();
            var kinds = new List<byte>();
            for (byte channel = 0; channel < 4; channel++)
            {
                byte kind = (byte)TraceValue((byte)(11 + channel));
                uint source = TraceValue((byte)((kind == 1 ? 7 : 3) + channel));
                if (source == 0) continue;
                sources.Add(source);
                kinds.Add(kind);
            }
            int count = (int)Math.Min(TraceValue(2), TraceMaximumValues);

            var file = new MemoryStream();
            var w = new BinaryWriter(file);
            w.Write((ushort)1);
            // device identification: the product type (the identification's first entry), the type fields not given
            w.Write((uint)Value("Identification", 1));
            w.Write(new byte[14]);
            w.Write(new byte[44]);                                   // device information
            w.Write((uint)0);                                         // time stamp
            w.Write((byte)0);                                         // file producer and its version
            w.Write(new byte[8]);
            w.Write(new byte[35]);
            w.Write(new byte[11]);                                    // product key
            w.Write(new byte[5]);
            w.Write((byte)0);                                         // left alignment
            w.Write((byte)sources.Count);
            for (int i = 0; i < 8; i++) w.Write(i < sources.Count ? sources[i] : 0u);
            for (int i = 0; i < 8; i++) w.Write(i < kinds.Count ? kinds[i] : (byte)0);
            for (int i = 0; i < 8; i++) w.Write(i < sources.Count ? uint.MaxValue : 0u);
            w.Write((byte)Value("SystemOfMeasurement", 0));
            w.Write((sbyte)Value("PositionDecimalPlaces", 0));
            w.Write(new byte[4]);
            w.Write(0u); w.Write(0u); w.Write(0u);
            w.Write((byte)0);
            w.Write(new byte[3]);
            w.Write((uint)count);
            w.Write(0u);                                              // values before the trigger: it starts at once
            w.Write(TraceResolution);
            w.Write(new byte[20]);
            for (int j = 0; j < count; j++)
            {
                foreach (uint source in sources) w.Write(Sample(source));
            }
            w.Write((ushort)0);                                       // checksum
            w.Flush();
            return file.ToArray();
        }

        private uint Sample(uint source)
        {
            int sub;
            if (TraceActualValues.TryGetValue(source, out sub)) return (uint)Value("ActualValues", sub);
            uint bit;
            if (TraceStateBits.TryGetValue(source, out bit) && stateWordKey >= 0)
            {
                return (BitConverter.ToUInt32(Pad(objects[stateWordKey].Value), 0) & bit) != 0 ? 1u : 0u;
            }
            return 0;
        }

        /// <summary>The value of a named object at a subindex (0 where the drive has no such object).</summary>
        private long Value(string name, int sub)
        {
            KeyValuePair<int, int> address;
            KeyValuePair<byte, byte[]> o;
            if (!ObjectsByName.TryGetValue(name, out address) || !objects.TryGetValue(Key(address.Key, sub), out o)) return 0;
            long value = BitConverter.ToInt64(Pad(o.Value), 0);
            int size = SizeOf(o.Key);
            bool signed = o.Key == SInt08 || o.Key == SInt16 || o.Key == SInt32;
            return signed && size < 8 ? (value << (64 - 8 * size)) >> (64 - 8 * size) : value;
        }

        private uint TraceValue(byte sub)
        {
            KeyValuePair<byte, byte[]> o;
            return objects.TryGetValue(Key(traceIndex, sub), out o) ? BitConverter.ToUInt32(Pad(o.Value), 0) : 0;
        }

        private void SetTrace(byte sub, uint value)
        {
            long key = Key(traceIndex, sub);
            KeyValuePair<byte, byte[]> o;
            if (objects.TryGetValue(key, out o)) objects[key] = new KeyValuePair<byte, byte[]>(o.Key, Bytes(o.Key, value));
        }
    }
}
