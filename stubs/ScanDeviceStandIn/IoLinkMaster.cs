// Stand-in for the IO-Link master of a CODESYS controller (part of RuntimeShellResponder's runtime): its ports with the
// IO-Link devices on them and their parameters, answering the IO-Link services of online service group 22. Request
// tag 0: uint32 0, uint32 0, byte port (from 0), byte 0, then for read/write uint16 index, byte subindex, byte length and
// the data. Reply tag 0: byte result (read 0 ok / 1 error, write 2 ok / 3 error, reset 0, store 0; 138 = no device on
// the port), then the data: its length as a byte (for the data storage upload as uint16) and the bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ScanDeviceStandIn
{
    /// <summary>An IO-Link device on a port: parameters by index and subindex.</summary>
    public class IoLinkDevice
    {
        public readonly SortedDictionary<int, byte[]> Parameters = new SortedDictionary<int, byte[]>();
        public int Resets;

        public IoLinkDevice(string serialNumber)
        {
            Parameters[Key(0x15, 0)] = Encoding.ASCII.GetBytes(serialNumber);
        }

        public static int Key(int index, int subindex)
        {
            return index << 8 | subindex;
        }
    }

    public class IoLinkMaster
    {
        public const int ServiceGroup = 22;
        public const byte NotActive = 138;

        readonly object sync = new object();

        public IoLinkMaster(int ports)
        {
            Ports = new IoLinkDevice[ports];
        }

        /// <summary>The device on each port (null: none).</summary>
        public IoLinkDevice[] Ports { get; }

        public byte[] Answer(int service, byte[] request)
        {
            lock (sync)
            {
                var reader = new BinaryReader(new MemoryStream(request));
                reader.ReadUInt32();
                reader.ReadUInt32();
                int port = reader.ReadByte();
                reader.ReadByte();
                IoLinkDevice device = port < Ports.Length ? Ports[port] : null;
                if (device == null) return new[] { NotActive, (byte)0 };
                var reply = new MemoryStream();
                var writer = new BinaryWriter(reply);
                switch (service)
                {
                    case 0:
                    case 1:
                        int key = IoLinkDevice.Key(reader.ReadUInt16(), reader.ReadByte());
                        byte[] data = reader.ReadBytes(reader.ReadByte());
                        byte[] value;
                        if (service == 0)
                        {
                            bool known = device.Parameters.TryGetValue(key, out value);
                            writer.Write((byte)(known ? 0 : 1));
                            writer.Write((byte)(known ? value.Length : 0));
                            if (known) writer.Write(value);
                        }
                        else
                        {
                            bool known = device.Parameters.ContainsKey(key) && key != IoLinkDevice.Key(0x15, 0);
                            if (known) device.Parameters[key] = data;
                            writer.Write((byte)(known ? 2 : 3));
                            writer.Write((byte)0);
                        }
                        break;
                    case 2:
                        device.Resets++;
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                        break;
                    case 3:
                        // the data storage: each parameter as uint16 index, byte subindex, byte length, data
                        var store = new MemoryStream();
                        foreach (var p in device.Parameters)
                        {
                            store.WriteByte((byte)(p.Key >> 16)); store.WriteByte((byte)(p.Key >> 8)); store.WriteByte((byte)p.Key);
                            store.WriteByte((byte)p.Value.Length); store.Write(p.Value, 0, p.Value.Length);
                        }
                        writer.Write((byte)0);
                        writer.Write((ushort)store.Length);
                        writer.Write(store.ToArray());
                        break;
                    default:
                        return new[] { NotActive, (byte)0 };
                }
                return reply.ToArray();
            }
        }
    }
}
