// Stand-in for a drive that speaks FEDP (the binary parameter protocol of the TORNETOR FEDP methods, parts 136 and 301)
// over TCP on loopback: answers the parameter, block, file and firmware services from its own object table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FedpDriveStandIn
{
    /// <summary>
    /// A FEDP drive. Every telegram starts with a 14-byte header (service id, message id, data length, acknowledge,
    /// reserved; little endian), the data follow. Answers carry the same service and message id. Objects are addressed
    /// by index and subindex and have a data type (codes as the protocol's DataType).
    /// </summary>
    public partial class FedpDrive : IDisposable
    {
        public const byte UInt64 = 0x01, UInt32 = 0x02, UInt16 = 0x03, UInt08 = 0x04, SInt64 = 0x05, SInt32 = 0x06, SInt16 = 0x07,
                          SInt08 = 0x08, String64 = 0x09, String32 = 0x0a, String16 = 0x0b, Raw64 = 0x0c, Raw32 = 0x0d, Raw16 = 0x0e;

        private const byte AckOk = 0x00, AckNotSupported = 0x01, AckInvalidLength = 0x03, AckErrorInData = 0x10;
        private const byte IndexInvalid = 0xA2, WrongType = 0xAC, NoTraceData = 0x80;

        private readonly object sync = new object();
        private readonly Dictionary<long, KeyValuePair<byte, byte[]>> objects = new Dictionary<long, KeyValuePair<byte, byte[]>>();
        private readonly TcpListener listener;
        private readonly Thread thread;
        private volatile bool running = true;

        public FedpDrive(IPAddress address, int port)
        {
            if (!IPAddress.IsLoopback(address)) throw new ArgumentException("The stand-in listens on loopback addresses only.");
            SetObject(0x1000, 0, UInt32, BitConverter.GetBytes(0x00020005u)); // device type
            SetObject(0x2000, 1, SInt32, BitConverter.GetBytes(1000));         // a setpoint
            SetObject(0x2000, 2, UInt16, BitConverter.GetBytes((ushort)50));   // a time
            SetObject(0x1008, 0, String16, Text(16, "FEDP stand-in"));         // device name
            ParameterFile = new byte[0];
            listener = new TcpListener(address, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Serve) { IsBackground = true, Name = "FEDP drive stand-in" };
            thread.Start();
        }

        public int Port { get; }

        /// <summary>The parameter file the drive holds (WriteFile stores it, ReadFile returns it).</summary>
        public byte[] ParameterFile { get; set; }

        /// <summary>The trace recorded (its file), null while there is none.</summary>
        public byte[] TraceData { get; set; }

        public bool BlockTransferActive { get; private set; }

        public int Requests { get; private set; }

        public void SetObject(int index, int subindex, byte dataType, byte[] value)
        {
            lock (sync) objects[Key(index, subindex)] = new KeyValuePair<byte, byte[]>(dataType, value);
        }

        public byte[] GetObject(int index, int subindex)
        {
            lock (sync) return objects.TryGetValue(Key(index, subindex), out var o) ? o.Value : null;
        }

        private static long Key(int index, int subindex) => ((long)index << 8) | (uint)subindex;

        private static byte[] Text(int size, string text)
        {
            var field = new byte[size];
            var bytes = System.Text.Encoding.ASCII.GetBytes(text);
            Array.Copy(bytes, field, Math.Min(size, bytes.Length));
            return field;
        }

        public static int SizeOf(byte dataType)
        {
            switch (dataType)
            {
                case UInt08: case SInt08: return 1;
                case UInt16: case SInt16: return 2;
                case UInt32: case SInt32: return 4;
                case UInt64: case SInt64: return 8;
                case String16: case Raw16: return 16;
                case String32: case Raw32: return 32;
                case String64: case Raw64: return 64;
                default: return -1;
            }
        }

        private void Serve()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                using (client)
                {
                    lock (sync) LogOut();
                    var stream = client.GetStream();
                    try
                    {
                        while (running)
                        {
                            byte[] header = ReadExactly(stream, 14);
                            if (header == null) break;
                            uint length = BitConverter.ToUInt32(header, 5);
                            byte[] data = ReadExactly(stream, (int)length);
                            if (data == null) break;
                            byte[] answer;
                            lock (sync)
                            {
                                Requests++;
                                answer = Answer(header[0], BitConverter.ToUInt32(header, 1), data);
                            }
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
                }
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        private byte[] Answer(byte service, uint messageId, byte[] data)
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            byte ack = AckOk;
            var r = new BinaryReader(new MemoryStream(data));
            try
            {
                switch (service)
                {
                    case 0x00: // GetInformation: protocol 1.0, largest data length, connection active
                        w.Write((byte)1); w.Write((byte)0); w.Write(200u); w.Write((byte)0);
                        break;
                    case 0x08: case 0x09: // timeout monitoring on/off
                        break;
                    case 0x10: // ReadParameter: index, subindex, reserved
                    {
                        ushort index = r.ReadUInt16(); byte sub = r.ReadByte();
                        if (!objects.TryGetValue(Key(index, sub), out var o)) { ack = IndexInvalid; break; }
                        w.Write(index); w.Write(sub); w.Write(o.Key); w.Write(o.Value);
                        break;
                    }
                    case 0x11: // WriteParameter: index, subindex, type, value
                    {
                        ushort index = r.ReadUInt16(); byte sub = r.ReadByte(); byte type = r.ReadByte();
                        w.Write(index); w.Write(sub); w.Write(type);
                        ack = Write(index, sub, type, r);
                        break;
                    }
                    case 0x12: // ReadBlock: count, then index, subindex, reserved per object
                    {
                        byte count = r.ReadByte();
                        w.Write(count);
                        for (int i = 0; i < count; i++)
                        {
                            ushort index = r.ReadUInt16(); byte sub = r.ReadByte(); r.ReadByte();
                            w.Write(index); w.Write(sub);
                            if (objects.TryGetValue(Key(index, sub), out var o)) { w.Write(o.Key); w.Write((byte)0); w.Write(o.Value); }
                            else { w.Write(UInt08); w.Write(IndexInvalid); w.Write((byte)0); ack = AckErrorInData; }
                        }
                        break;
                    }
                    case 0x13: // WriteBlock: count, then index, subindex, type, value per object
                    {
                        byte count = r.ReadByte();
                        w.Write(count);
                        for (int i = 0; i < count; i++)
                        {
                            ushort index = r.ReadUInt16(); byte sub = r.ReadByte(); byte type = r.ReadByte();
                            byte code = Write(index, sub, type, r);
                            if (code != AckOk) ack = AckErrorInData;
                            w.Write(index); w.Write(sub); w.Write(code);
                        }
                        break;
                    }
                    case 0x14: BlockTransferActive = true; break;
                    case 0x15: BlockTransferActive = false; break;
                    case 0x20: w.Write(ParameterFile); break;
                    case 0x21: ParameterFile = data; break;
                    case 0x31: ack = FirmwareWritten(data); break;
                    case 0x40: // ReadTraceData
                        if (TraceData == null) ack = NoTraceData;
                        else w.Write(TraceData);
                        break;
                    default: ack = AckNotSupported; break;
                }
            }
            catch (EndOfStreamException)
            {
                ack = AckInvalidLength;
                body.SetLength(0);
            }
            w.Flush();
            byte[] payload = ack == IndexInvalid && service == 0x10 ? new byte[0] : body.ToArray();
            var answer = new MemoryStream();
            var a = new BinaryWriter(answer);
            a.Write(service); a.Write(messageId); a.Write((uint)payload.Length); a.Write(ack); a.Write(0u);
            a.Write(payload);
            a.Flush();
            return answer.ToArray();
        }

        /// <summary>Stores a value of the object's own type; reads the value bytes in any case.</summary>
        private byte Write(ushort index, byte sub, byte type, BinaryReader r)
        {
            int size = SizeOf(type);
            if (size < 0) throw new EndOfStreamException();
            byte[] value = r.ReadBytes(size);
            if (value.Length != size) throw new EndOfStreamException();
            if (!objects.TryGetValue(Key(index, sub), out var o)) return IndexInvalid;
            if (o.Key != type) return WrongType;
            objects[Key(index, sub)] = new KeyValuePair<byte, byte[]>(type, value);
            AfterWrite(index, sub);
            return AckOk;
        }

        public void Dispose()
        {
            running = false;
            if (motionTimer != null) motionTimer.Dispose();
            listener.Stop();
            thread.Join(2000);
        }
    }

    public static class Program
    {
        /// <summary>
        /// Usage: FedpDriveStandIn.exe [address=127.0.0.1] [port=0: any] [objects file, channel file: the objects a plug-in's
        /// channel file names, all zero]... [--set Name[.subindex]=value]... [--values file: one such assignment a line, # a
        /// comment]: the assignments give the objects the device's values (its identity); runs until Enter is pressed.
        /// </summary>
        public static int Main(string[] args)
        {
            var positional = new List<string>();
            var assignments = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--set" && i + 1 < args.Length) assignments.Add(args[++i]);
                else if (args[i] == "--values" && i + 1 < args.Length)
                {
                    foreach (string line in File.ReadAllLines(args[++i]))
                    {
                        if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#", StringComparison.Ordinal)) assignments.Add(line);
                    }
                }
                else positional.Add(args[i]);
            }
            var address = IPAddress.Parse(positional.Count > 0 ? positional[0] : "127.0.0.1");
            if (!IPAddress.IsLoopback(address))
            {
                Console.Error.WriteLine("The stand-in listens on loopback addresses only.");
                return 1;
            }
            using (var drive = new FedpDrive(address, positional.Count > 1 ? int.Parse(positional[1]) : 0))
            {
                // pairs of an object list and a channel file (a plug-in and its base each have theirs)
                for (int i = 2; i + 1 < positional.Count; i += 2)
                {
                    int count = drive.LoadObjects(positional[i], positional[i + 1]);
                    Console.WriteLine("{0} objects of {1} named in {2}{3}.", count, positional[i], positional[i + 1],
                                      drive.FollowsControlWord ? " (the state word follows the control word)" : "");
                }
                foreach (string assignment in assignments)
                {
                    if (!drive.SetValue(assignment))
                    {
                        Console.Error.WriteLine("No such object: " + assignment);
                        return 1;
                    }
                }
                Console.WriteLine("FEDP drive stand-in listening on {0}:{1} (TCP). Press Enter to stop.", address, drive.Port);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
